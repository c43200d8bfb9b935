internal enum Channel
{
	ChannelOne,
	ChannelTwo,
	ChannelThree,
	ChannelFour
}
