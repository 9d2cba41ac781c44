/*
 * Access role levels, numbered from 0, and setting kinds, numbered from 1, covering date format,
 * digit grouping, decimal symbol and time zone offset.
 */
#region USING
#endregion

namespace RenlaLio.ApplicationObjects
{
	public enum AccessRoleEnum
	{
        SYSADMIN = 0,
        USERADMIN = 1,
        ANALYZE = 2,
        REPORT = 3,
		MEASUREADMIN = 4
	}
	public enum SettingsTypeEnum
	{
        DateTime_Format = 1,
        Digit_Grouping_Symbol = 2,
        Decimal_Symbol = 3,
        Time_Zone_OffSet = 4
    }
}
