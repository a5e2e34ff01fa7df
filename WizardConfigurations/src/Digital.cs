namespace WizardConfigurations
{
    /// <summary>
    /// All settings are static, like Monitor's. ConnectingtoDDP copies the pricing library's
    /// defaults into them.
    /// </summary>
    class Digital
    {
        public static string strRecIDType;
        public static string strSecIDType;
        public static string strHistoricSecIDType;
        public static string strDecimalDigits;
    }
}
