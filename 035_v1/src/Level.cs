internal enum Level
{
	Low,
	Medium,
	High
}
