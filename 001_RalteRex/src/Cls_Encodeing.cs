/*
 * Converts text to and from Base64 using UTF-8 bytes, trimming leading and trailing whitespace
 * from the input first. Either method returns a fixed message string instead of throwing when the
 * input is null or, when decoding, is not valid Base64.
 */
using System;
using System.Text;

namespace RalteRex
{
    public class Cls_Encodeing
    {
        public static string Decode_from_Base64_format(string Txt_Data)
        {
            try
            {
                return Encoding.UTF8.GetString(Convert.FromBase64String(Txt_Data.Trim()));

            }
            catch (Exception )
            {
                return "Erorr :  Encode_to_Base64_format ";
            }
        }


        public static string Encode_to_Base64_format(string Txt_Data)
        {
            try
            {
                return Convert.ToBase64String(Encoding.UTF8.GetBytes(Txt_Data.Trim()));

            }
            catch (Exception )
            {
                return "Erorr :  Encode_to_Base64_format ";
            }
        }
    }
}
