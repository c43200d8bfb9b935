internal enum Tier
{
	TierOne,
	TierTwo,
	TierThree,
	TierFour,
	TierFive
}
