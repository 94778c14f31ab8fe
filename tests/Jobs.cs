// One test a job of the jobs list, each from the start's scenes, typed as a person would.
using System.Linq;
using UnityEngine;
using Xunit;

/// <summary>
/// Each test opens with Fresh(). In the default load context it runs the same test in a new one and
/// returns; inside that run it goes on, so static fields start from their initial values.
/// </summary>
public class Jobs : Game
{
	[Fact]
	public void TitleThenMenuThenLoadingScreen()
	{
		if (Fresh()) return;
		Start();
		Type("wait 6.5");
		Assert.True(GameObject.Find("Titulo").audio.isPlaying);
		// Single asserts that the last frame drew exactly one GUI line.
		Assert.Equal("Label (0, -3, 1000, 1000) textureToDisplay", GUI.drawn.Single());
		Type("wait 0.5");
		Assert.True(GameObject.Find("Menu").audio.isPlaying);
		Assert.Contains("Button (298, 378, 230, 20) Click Here to Start", GUI.drawn);
		// The point 300, 380 lies inside the button, which spans x 298 to 528 and y 378 to 398.
		Type("click 300 380");
		Assert.Equal("Label (0, -3, 1000, 1000) textureToDisplay4", GUI.drawn.Last());
		// The click ran one frame, and 288 more keep Menu. The next frame, 5.78 s after the click,
		// loads the hunt at its end.
		Type("wait 5.76");
		Assert.Equal("Menu", Application.loadedLevelName);
		Type("wait 0.02");
		Assert.Equal("escenaFPS", Application.loadedLevelName);
	}

	[Fact]
	public void TheHuntComesUp()
	{
		if (Fresh()) return;
		Hunt();
		var birds = Enumerable.Range(1, 190).Select(n => GameObject.Find("Pajaro" + n)).ToList();
		Assert.All(birds, bird => Assert.InRange(bird.transform.position.y, 10, 19));
		Assert.Null(GameObject.Find("Pajaro191"));
		var rain = ((Instance_Arbol)Object.FindObjectsOfType(typeof(Instance_Arbol))[0]).books;
		var grass = ((Instance_Cesped)Object.FindObjectsOfType(typeof(Instance_Cesped))[0]).books;
		Type("wait 0.02");
		Assert.Equal(220, rain.Count);
		Assert.All(rain, drop => Assert.InRange(drop.entity.transform.position.x, -33, 32));
		Assert.Equal(330, grass.Count);
		Assert.All(grass, blade => Assert.InRange(blade.entitylow.transform.position.z, -63, 62));
		var flight = birds[0].transform.position;
		Type("wait 1");
		Assert.NotEqual(flight, birds[0].transform.position);
		// Precision 3: the height must match to three decimals after one second of flight.
		Assert.Equal(flight.y, birds[0].transform.position.y, 3);
		Assert.Equal(6, birds[0].animation["Volar"].speed);
		Assert.InRange(GameObject.Find("Arbol0").transform.eulerAngles.x, 0.9f, 1.1f);
		Assert.Equal(15, Camera.main.layerCullDistances[10]);
		Assert.True(Screen.lockCursor);
	}

	[Fact]
	public void AVolleyBringsBirdsDownAndMarksTheGround()
	{
		if (Fresh()) return;
		Hunt();
		// The screen is 800 by 450, so 400, 225 is its centre, whether counted from the top or the
		// bottom. The ray therefore follows the camera's forward, which aim points at the bird.
		Type("aim Pajaro111", "click 400 225");
		Assert.True(GameObject.Find("ArmaPre").animation.IsPlaying("Disparar"));
		Assert.Contains("AudioSource Play: Cazador", Output.ToString());
		// Each shot of this shooter takes two cartridges from 200.
		Assert.Equal(198, Opciones.numero_balines);
		Assert.Equal(1, Menu.estadistica_tiros_totales);
		// Three seconds on, the gun has not reloaded, so the second click fires nothing and the
		// count stays at 198.
		Type("wait 3", "click 400 225");
		Assert.Equal(198, Opciones.numero_balines);
		var bird = GameObject.Find("Pajaro111");
		Assert.Equal(0.1f, bird.transform.position.y);
		// Layer 2 is skipped by Physics.Raycast, so later rays pass through the downed bird.
		Assert.Equal(2, bird.layer);
		var hits = Shooter().pajaros.Count(p => p.age == 0);
		Assert.InRange(hits, 1, 10);
		Assert.Equal(new[] { hits, hits, hits }, new[] { Opciones.pajaros_muertos, KongregateAPI.statValue, Menu.estadistica_pajaros_totales });
		Assert.Contains("AudioSource Play: PajaroPrefab", Output.ToString());
		// After 9 more seconds the gun has reloaded, and this volley hits the cube, leaving marks
		// on its sides and on the ground around it.
		Type("wait 9", "aim Cube", "click 400 225", "wait 0.1");
		var marks = Shooter().balas.Select(mark => mark.entity.transform.position).ToList();
		Assert.Contains(marks, mark => mark.y > 0.5f);
		// Marks on the ground are expected about 0.01 above its top face at y 0.
		Assert.Contains(marks, mark => mark.y > 0.009f && mark.y < 0.011f);
	}

	[Fact]
	public void TheGunReloadsAfterAboutEightAndAHalfSeconds()
	{
		if (Fresh()) return;
		Hunt();
		Type("click 400 225", "wait 5");
		Assert.True(GameObject.Find("ArmaPre").animation.IsPlaying("Recargar"));
		// The reload ends between 8.42 and 8.62 s after the shot.
		Type("wait 3.42");
		Assert.Equal(0, Picking.arma_cargada);
		Type("wait 0.2");
		Assert.Equal(1, Picking.arma_cargada);
		Type("click 400 225");
		// The second volley takes two more cartridges: 200 - 4 = 196.
		Assert.Equal(196, Opciones.numero_balines);
	}

	[Fact]
	public void TheHudShowsTimeHitsAndCartridges()
	{
		if (Fresh()) return;
		Hunt();
		Type("wait 1");
		// The first five lines of the last frame's drawing; after 50 frames the clock reads 59.
		Assert.Equal(new[]
		{
			"Label (15, 43, 100, 300) migui",
			"Label (25, 65, 400, 20) Time Left 59",
			"Label (25, 85, 400, 20) Bird Hits  0",
			"Label (25, 105, 400, 20) Cartridges  200",
			"Label (10, 10, 100, 20) cursorImage",
		}, GUI.drawn.Take(5));
	}

	[Fact]
	public void HoldingEAimsAndZooms()
	{
		if (Fresh()) return;
		Hunt();
		var gun = GameObject.Find("ArmaPre").transform;
		Type("hold e", "wait 1");
		Assert.InRange(gun.localPosition.x, 0.005f, 0.0154f);
		// Holding e narrows the view from 47 to 30 degrees, and releasing it brings the view back
		// to 47.
		Assert.InRange(Camera.main.fieldOfView, 30, 30.1f);
		Type("release e", "wait 2");
		Assert.InRange(gun.localPosition.x, 0.1353f, 0.146f);
		Assert.InRange(Camera.main.fieldOfView, 46.99f, 47);
	}

	[Fact]
	public void WalkingSwaysTheGunWithSteps()
	{
		if (Fresh()) return;
		Hunt();
		var gun = GameObject.Find("ArmaPre");
		Type("hold w", "wait 0.3");
		Assert.True(gun.animation.IsPlaying("Andar"));
		Assert.True(gun.audio.isPlaying);
		var sway = gun.transform.eulerAngles.z;
		Type("wait 0.1");
		Assert.NotEqual(sway, gun.transform.eulerAngles.z);
		Type("release w", "wait 1");
		Assert.False(gun.audio.isPlaying);
		Assert.False(gun.animation.IsPlaying("Andar"));
		// "hold" runs one frame, and that frame is enough to start the walk clip.
		Type("hold d");
		Assert.True(gun.animation.IsPlaying("Andar"));
	}

	[Fact]
	public void TimeUpShowsTheResultsAndSendsTheStatsOnce()
	{
		if (Fresh()) return;
		Hunt();
		// "wait 60" runs 3000 frames. The expected text keeps the game's double space and its line
		// break.
		Type("aim Pajaro111", "click 400 225", "wait 60", "screen");
		var hits = Opciones.pajaros_muertos;
		Assert.Contains($"Congratulations, you've hit {hits}  birds. \n And you used to do 2 cartridges.", Output.ToString());
		Assert.True(GameObject.Find("LOGOTUENTI").GetComponent<GUITexture>().enabled);
		Assert.True(GameObject.Find("LOGOFACEBOOK").GetComponent<GUITexture>().enabled);
		Assert.False(Screen.lockCursor);
		Type("wait 1", "hold space");
		// Skip(1) leaves out the first page call, the bridge's init call that
		// ThePortalSetsTheUserAndTheBridgeStaysOne checks.
		Assert.Equal(new[] { $"kongregate.stats.submit(BirdHitS, {hits})", "kongregate.stats.submit(Total Shoots, 1)", $"kongregate.stats.submit(Total Bird Hits, {hits})" }, Application.pageCalls.Skip(1));
		Assert.Equal(new[] { 1, hits }, new[] { PlayerPrefs.GetInt("Tiros Totales"), PlayerPrefs.GetInt("Pajaros Totales") });
		Assert.EndsWith($"{hits} 1\n", Output.ToString());
	}

	[Fact]
	public void ResultsButtonsRestartAndOpenThePages()
	{
		if (Fresh()) return;
		Hunt();
		// After 60.1 s the results are up. The first two clicks land on the two page buttons, and
		// 300, 290 lands on the restart button.
		Type("click 400 225", "wait 60.1", "click 290 345", "click 440 345");
		Assert.Contains("OpenURL: http://social-page.example/birdhunt\nOpenURL: http://social-page2.example/birdhunt", Output.ToString());
		Type("click 300 290");
		Assert.Equal("Menu", Application.loadedLevelName);
		// After the restart the shared counters are back at their starting values, with 200
		// cartridges.
		Assert.Equal(new[] { 0, 1, 0, 200, 0, 0, 0 }, new[] { Picking.tiros_ahora, Opciones.subjuego, Opciones.pajaros_muertos, Opciones.numero_balines, Opciones.contarstats, Opciones.contador_spec, KongregateAPI.statValue });
	}

	[Fact]
	public void ThePortalSetsTheUserAndTheBridgeStaysOne()
	{
		if (Fresh()) return;
		Start();
		// One frame runs first, so the bridge has made its init call before the portal's message
		// arrives.
		Type("wait 0.02", "portal 7|Ana|tok");
		Assert.Equal("if(typeof(kongregateUnitySupport) != 'undefined'){ kongregateUnitySupport.initAPI('KongregateAPI', 'OnKongregateAPILoaded');}", Application.pageCalls.Single());
		var bridge = GameObject.Find("KongregateAPI").GetComponent<KongregateAPI>();
		// The message "7|Ana|tok" is expected to split into the id, the name and the token.
		Assert.Equal((7, "Ana", "tok"), (bridge.userId, KongregateAPI.username, bridge.gameAuthToken));
		Type("wait 7", "click 300 380", "wait 5.8");
		Assert.Contains("Label (750, 440, 400, 500) Ana", GUI.drawn);
		PlayerPrefs.SetInt("Pajaros Totales", 4);
		// A different user arriving through the portal is expected to clear the saved totals.
		Type("portal 1|SamplePlayer01|x", "wait 0.02");
		Assert.Equal(0, PlayerPrefs.GetInt("Pajaros Totales"));
		Application.LoadLevel("Menu");
		Type("wait 0.02");
		// Loading Menu again must leave the same single bridge, not add a second one.
		Assert.Equal(bridge, Object.FindObjectsOfType(typeof(KongregateAPI)).Single());
		Assert.Single(Application.pageCalls);
	}

	[Fact]
	public void TheSingleShotHuntCountsAtOnceAndReloads()
	{
		if (Fresh()) return;
		Hunt("Picking2");
		var birds = Enumerable.Range(1, 100).Select(n => GameObject.Find("Pajaro" + n)).ToList();
		// The single-shot hunt has 100 birds, 30 to 59 high.
		Assert.All(birds, bird => Assert.InRange(bird.transform.position.y, 30, 59));
		Assert.Null(GameObject.Find("Pajaro101"));
		// The bird nearest the world origin, close to the camera, which stands at 0, 1.7, 0.
		var nearest = birds.OrderBy(bird => bird.transform.position.magnitude).First();
		Type("aim " + nearest.name, "click 400 225");
		Assert.Equal(1, Opciones.pajaros_muertos);
		Assert.Equal(199, Opciones.numero_balines);
		Type("wait 8.6", "click 400 225");
		// Each single shot takes one cartridge, and 8.6 s is long enough for the reload.
		Assert.Equal(198, Opciones.numero_balines);
	}

	static Picking Shooter() => (Picking)Object.FindObjectsOfType(typeof(Picking))[0];
}
