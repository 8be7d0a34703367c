/*
 * Read-only wrapper that exposes the type and unit count of an IRetentionOption.
 */
namespace VideoOS.Platform.SDK.Config.Svc
{
    public sealed class RetentionOption
    {
        /// <summary>
        /// Kept as given; both properties read through it on every access, so a null argument fails
        /// at the first read rather than in the constructor.
        /// </summary>
        private Interface.IRetentionOption _apiRetentionOption;

        public Interface.RetentionOptionType RetentionOptionType
        {
            get
            {
                // Each listed type maps to itself; any other value, including Unused or a value
                // not listed here, comes back as Unused.
                switch (_apiRetentionOption.RetentionOptionType)
                {
                    case Interface.RetentionOptionType.Days:
                        return Interface.RetentionOptionType.Days;
                    case Interface.RetentionOptionType.Indefinite:
                        return Interface.RetentionOptionType.Indefinite;
                    case Interface.RetentionOptionType.Months:
                        return Interface.RetentionOptionType.Months;
                    case Interface.RetentionOptionType.UserDefined:
                        return Interface.RetentionOptionType.UserDefined;
                    case Interface.RetentionOptionType.Weeks:
                        return Interface.RetentionOptionType.Weeks;
                    case Interface.RetentionOptionType.Years:
                        return Interface.RetentionOptionType.Years;
                    default:
                        return Interface.RetentionOptionType.Unused;
                }
            }
        }

        public int RetentionUnits
        {
            // Passed through unchanged; whether the count means days, weeks, months or years
            // depends on RetentionOptionType.
            get { return _apiRetentionOption.RetentionUnits; }
        }

        public RetentionOption(Interface.IRetentionOption apiRetentionOption)
        {
            _apiRetentionOption = apiRetentionOption;
        }
    }
}
