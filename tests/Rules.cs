// The rules that the jobs rest on, a group a test.
using System.Linq;
using UnityEngine;
using Xunit;

public class Rules : Game
{
	/// <summary>
	/// Expects the pellet count to stay at 198 across both checks: clicking during the wait after a
	/// shot, and clicking after arma_cargada is set to 1.
	/// </summary>
	[Fact]
	public void AClickFiresNothingWhileUnloadedOrWhileRecargarPlays()
	{
		if (Fresh()) return;
		Hunt();
		Type("click 400 225", "wait 5", "click 400 225");
		Assert.Equal(198, Opciones.numero_balines);
		Picking.arma_cargada = 1;
		Type("click 400 225");
		Assert.Equal(198, Opciones.numero_balines);
		Assert.False(GameObject.Find("ArmaPre").animation.IsPlaying("Disparar"));
	}

	[Fact]
	public void ALandedBirdIsCountedOnceAndLetsLaterPelletsPass()
	{
		if (Fresh()) return;
		Hunt();
		Type("aim Pajaro111", "click 400 225", "wait 3");
		var hits = Opciones.pajaros_muertos;
		Type("wait 6", "aim Pajaro111");
		// Clearing the captured output first means the DoesNotContain check sees only what the
		// second shot produced.
		Output.GetStringBuilder().Clear();
		Type("click 400 225", "wait 3");
		Assert.Equal(196, Opciones.numero_balines);
		Assert.DoesNotContain("AudioSource Play: PajaroPrefab", Output.ToString());
		// Both counters must still equal the value read after the first hit, so the later pellets
		// added no second count.
		Assert.Equal(new[] { hits, hits }, new[] { Opciones.pajaros_muertos, Menu.estadistica_pajaros_totales });
	}

	[Fact]
	public void TheHitsStatGoesOnlyWhereTheShotsReachIt()
	{
		if (Fresh()) return;
		Hunt();
		KongregateAPI.statValue = 1;
		Type("wait 60.2");
		// Skip(1) drops the first page call, so only the two submits that follow are compared, in
		// order.
		Assert.Equal(new[] { "kongregate.stats.submit(Total Shoots, 0)", "kongregate.stats.submit(Total Bird Hits, 0)" }, Application.pageCalls.Skip(1));
	}

	[Fact]
	public void TheNextRunReadsTheSavedTotals()
	{
		if (Fresh()) return;
		// The totals are saved before Start, so with keepSaved: true there are saved values for
		// the menu statistics to read back.
		PlayerPrefs.SetInt("Tiros Totales", 5);
		PlayerPrefs.SetInt("Pajaros Totales", 3);
		Start(keepSaved: true);
		Assert.Equal(new[] { 5, 3 }, new[] { Menu.estadistica_tiros_totales, Menu.estadistica_pajaros_totales });
	}
}
