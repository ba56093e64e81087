using Xunit;

// The stand-in scene is static, so tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

public class NullableTests {

	[Fact]
	public void NullIsFalseAndAnInstanceTrue () {
		Nullable none = null;
		Assert.False(none);
		Assert.True(new Nullable());
	}
}
