/*
 * Defines the lift status values, numbered explicitly from zero to seven.
 */
using System.Windows.Forms;


namespace ReportRuby
{
	public enum StatusLift
	{
		Empty = 0,
		Normal = 1,
		Break = 2,
		Security_Normal = 3,
		Security_Alarm = 4,
		Security_Fire = 5,
		Security_MP = 6,
		Security_Break = 7
	}
}
