internal enum Region
{
	RegionOne,
	RegionTwo,
	RegionThree
}
