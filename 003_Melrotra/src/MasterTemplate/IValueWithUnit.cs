/*
 * A number paired with a unit string that can be parsed from one string and written back to one.
 */
namespace Melrotra.MasterTemplate
{
	public interface IValueWithUnit
	{
		double Value { get; set; }
		string Unit { get; set; }

		void ParseString(string value);
		string CreateString();
	}
}
