/*
 * Checks that TestTranslation formats inputValue only once per toTest: setting the input to 1
 * afterwards must leave outputValue unchanged. 123456 gives 123.4K, cut off rather than rounded.
 */
using Xunit;

public class TranslationTests
{
	public TranslationTests()
	{
		Scene.Reset();
	}

	[Theory]
	[InlineData(99999, "99999")]
	[InlineData(123456, "123.4K")]
	[InlineData(100000, "100K")]
	[InlineData(-2500000, "-2.5M")]
	public void TestTranslationShowsTheNumberOnce(int value, string expected)
	{
		TestTranslation test = Scene.Add<TestTranslation>("Test");
		test.inputValue = value;
		test.toTest = true;
		Scene.Frames(1);
		test.inputValue = 1;
		Scene.Frames(1);
		Assert.Equal(expected, test.outputValue);
	}
}
