// Stand-in for the e-invoicing SDK (SDKNETFrameWorkLib): the result every call returns.
namespace SDKNETFrameWorkLib.GeneralLogic
{
    public class Result
    {
        public bool IsValid { get; set; }
        /// <summary>Why the call failed; for a validation, also what it found when it passed.</summary>
        public string ErrorMessage { get; set; } = "";
        /// <summary>The hash, the QR text or the signed invoice, as the call makes; empty on failure.</summary>
        public string ResultedValue { get; set; } = "";
    }
}
