internal enum Variant
{
	VariantOne,
	VariantTwo,
	VariantThree
}
