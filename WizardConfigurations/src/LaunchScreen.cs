namespace WizardConfigurations
{
    /// <summary>
    /// State of the wizard's launch. dataDriverCheck is set when the pricing library returned no
    /// lookup data, or none that could be read, that is when the data driver gave nothing.
    /// </summary>
    class LaunchScreen
    {
        public static bool dataDriverCheck = false;
    }
}
