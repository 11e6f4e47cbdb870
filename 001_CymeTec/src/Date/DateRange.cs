namespace CymeTec.Date
{
	public enum DateRange
	{
		today,
		thisweek,
		last7days,
		lastweek,
		thismonth,
		last31days,
		lastmonth,
		thisyear,
		last365days,
		lastyear,
	}
}
