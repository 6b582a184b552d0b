/*
 * Checks timing and state rules that the job tests rely on.
 */
using UnityEngine;
using Xunit;

/* The rules that the jobs rest on */
public class RuleTests {

	[Fact]
	public void theColourRowSlidesInFromHiddenWithItsFadeDelay() {
		App app = App.main();
		float before = Time.time;
		app.tap("algol_low");
		// The tap must advance Time.time by at least 1.5 seconds.
		Assert.True(Time.time - before >= 1.5f);
		Assert.Equal(480, app.find("Algol").rect.y);
	}

	[Fact]
	public void colourPressesCountOnlyWhileTheRowHoldsTheCurrentRank() {
		App app = App.main();
		app.tap("algol_low");
		app.run("tap 500 300");
		app.tap("logo");
		// While the credits are open, this press must change nothing. After escape, the same press
		// must apply.
		app.tap("Bordeaux");
		Assert.DoesNotContain("algol_body_bordeaux", app.printed);
		app.run("key escape");
		app.tap("Bordeaux");
		Assert.Contains("Body material: algol_body_bordeaux", app.printed);
	}
}
