namespace Common.Generic
{
    /// <summary>
    /// The filterType strings should match these member names.
    /// </summary>
    public enum FitlerType
    {
        DropdownList = 0,
        AlphaNumericTextBox,
        NumericTextBox,
        DatePicker,
        NumericCompositeFitler,
        Blank
    }

   
}
