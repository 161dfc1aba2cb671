using System.Linq;
using UnityEngine;
using Xunit;

public class ZooTests : Play
{
	[Theory]
	[InlineData(0, "night", true, 0f)]
	[InlineData(1, "day", false, 0.5f)]
	public void StartSetsTheDayAndFreezesWithOnlyTheMainCamera(int day, string sky, bool lights, float intensity)
	{
		Do("pref Day " + day, "wait 0.1");
		Assert.Equal(sky, RenderSettings.skybox.name);
		Assert.Equal(lights, O("Lights").activeSelf);
		Assert.Equal(intensity, O("DirLight").GetComponent<Light>().intensity);
		Assert.Equal(0, Time.timeScale);
		Assert.Equal(new[] { "Main Camera" }, Engine.scene.Where(g => g.camera?.enabled == true).Select(g => g.name));
		Assert.False(O("Exit").GetComponent<GUITexture>().enabled);
		Assert.False(O("Pause").GetComponent<dfButton>().IsEnabled);
	}
}
