/*
 * Declares a single-member enum whose only value is xlShiftDown.
 */
namespace IxsaTia.ExcelWrapper
{
	public enum XlInsertShiftDirection
	{
		xlShiftDown
	}
}
