/*
 * A plain per-item record of quantity, unit prices, discounts, tax rate and amounts, with amounts
 * kept both before and after discount and tax. It has no logic: every value is whatever a caller
 * assigns, and nothing here computes one field from another or keeps them consistent, so any such
 * rule lives with the code that fills it.
 */
namespace RalteRex
{
    public class Cls_Invo_Xml_D
    {
        public int counter { get; set; }
        public string Item_no { get; set; }
        public string Item_name { get; set; }
        public decimal Quantity { get; set; }
        public decimal Unit_Price { get; set; }
        public decimal Unit_Price_AfterDesc { get; set; }
        public decimal Unit_PriceBeforTax { get; set; }
        public decimal Unit_PriceAfterTax { get; set; }
        public decimal Pound_Descount { get; set; }
        public decimal Total_Pound_Descount { get; set; }
        public decimal Tax_Rate { get; set; }
        public decimal Tax_Amount { get; set; }
        public decimal Total_Tax_Amount { get; set; }
        public decimal Taxable_Amount { get; set; }
        public decimal Amount_AFterDesc_BeforTax { get; set; }
        public decimal Amount_AFterDesc_AFterTax { get; set; }
        public decimal Amount_BeforDesc_BeforTax { get; set; }
        public decimal Amount_BeforDesc_AFterTax { get; set; }
        public decimal Total_Amount_WithTax { get; set; }
        public decimal Taxable_Amount_OutDesc { get; set; }
        public decimal Unit_Price_OutDesc { get; set; }
        public decimal Tax_Amount_OutDesc { get; set; }
        public decimal Total_Amount_WithTax_OutDesc { get; set; }
        public string Vat_Types_Symbol { get; set; }
    }
}
