/*
 * Splits a measurement string such as "12.5 cm" into a numeric Value and a Unit, using the current
 * culture's separators, and CreateString joins them back together.
 */
using System.Text.RegularExpressions;
using Melrotra.Common;

namespace Melrotra.MasterTemplate
{
    public class ValueWithUnit : IValueWithUnit
    {
        private readonly IEnvironment environment;

        public ValueWithUnit(IEnvironment environment)
        {
            this.environment = environment;
        }

        public double Value { get; set; }
        public string Unit { get; set; }

        public void ParseString(string value)
        {
            var result = 0.0;
            if (value.Length > 0)
            {
                // Matches an optional sign and a leading number with group separators and at most
                // one decimal symbol. With "," and "." as separators, "1,250.5mm" matches
                // "1,250.5" and leaves "mm".
                var regex = new Regex(string.Format(@"^[\+\-]? *(\d+[\d\{0}]*[\{1}]?\d*|\{1}\d*)", environment.GetCurrentCultureNumberGroupSeparator(), environment.GetCurrentCultureDecimalSymbol()));
                var resultString = regex.Match(value).ToString();
                double.TryParse(resultString, out result);
                Value = result;
                var measurementUnitString = value.Substring(resultString.Length).Trim();
                // If there is no unit text, the user's regional measurement unit is used. Input
                // with no leading number keeps Value 0 and becomes the unit in full.
                Unit = measurementUnitString == string.Empty ? environment.GetCurrentUserRegionalMeasurementSettingUnit() : measurementUnitString;
            }
            else
            {
                Value = result;
                Unit = environment.GetCurrentUserRegionalMeasurementSettingUnit();
            }

        }

        public string CreateString()
        {
            return string.Format("{0} {1}", Value, Unit).Trim();
        }
    }
}
