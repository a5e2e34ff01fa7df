namespace WizardConfigurations
{
    /// <summary>
    /// State of the wizard's launch. dataDriverCheck is set when the pricing library returned no
    /// lookup data, that is when the data driver gave nothing.
    /// </summary>
    class LaunchScreen
    {
        public static bool dataDriverCheck = false;
    }
}
