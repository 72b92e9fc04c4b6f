/*
 * Holds reusable SQL text, with each item column named explicitly so callers get a fixed column
 * order.
 */
namespace DBManager.melrono
{
    public class Cls_Select_Table
    {
        public Cls_Select_Table()
        {
            // constructor
        }

        // جدول -----------------------------------------------------
        public static string T_items = " SELECT  Itm_ID, Itm_No, ItmCat, Arb_Des, Eng_Des, StartCost, AvrageCost, LastCost, Price1, Price2, Price3, Price4, Price5, Price6, Unit1, UntPri1, Pack1, Unit2, UntPri2, Pack2, Unit3, UntPri3, Pack3, Unit4, UntPri4, Pack4, Unit5, UntPri5, Pack5, DefultUnit, DefultVendor, OpenQty, QtyLvl, ItmLoc, BarCod1, BarCod2, BarCod3, BarCod4, BarCod5, Lot, QtyMax, LrnExp, DMY, ItmTyp, DefPack, InvSaleStoped, InvSaleReturnStoped, InvPaymentStoped, InvPaymentReturnStoped, CompanyID, FirstCost, SerialKey, ItemComm, TaxSales, TaxPurchas, InvEnterStoped, InvOutStoped, ItemDis, SecriptCeramicCombo, SecriptCeramic, IsBalance, IsPoints, vSize1, vSize2, vSize3, vSize4, vSize5, vSize6, ProductionDate, ExpirationDate FROM T_Items ";

    }
}
