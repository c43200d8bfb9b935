internal enum Shift
{
	ShiftOne,
	ShiftTwo,
	ShiftThree
}
