/*
 * Turns a character type, an equipment tier, a mission number or a class name into display text.
 * Each method picks a TextManager key through a hard-coded switch and returns whatever GetText
 * gives for that key. The class is static and keeps no state, so its calls can come in any order.
 * Character lookups match the exact, case-sensitive type string, and tier lookups accept levels 1
 * to 5. Input that matches nothing returns the method's default: an empty string in most methods,
 * or a "Falta para: " prefix plus the type in GetNombreArma.
 */
using Boo.Lang.Runtime;
using UnityEngine;

public static class Descripciones
{
	/// <summary>
	/// Chooses the description path from the tile type stored on the Personaje, not from its name.
	/// A Personaje whose tipoCasilla is anything other than ETipoCasilla.PJ takes the PNJ branch,
	/// even when its tipoPersonaje matches one of the playable names below. Only the tipoPersonaje
	/// string is passed on to either branch.
	/// </summary>
	public static string GetDescripcion(Personaje personaje)
	{
		// Reading the two fields throws a NullReferenceException when personaje is null, so
		// callers must pass a real instance.
		return (personaje.tipoCasilla != ETipoCasilla.PJ) ? DescripcionPNJ(personaje.tipoPersonaje) : DescripcionPJ(personaje.tipoPersonaje);
	}

	/// <summary>
	/// Returns the description for a playable type. It matches the exact string and reads the key
	/// formed by "Descripcion" plus the type with its space removed. For example, "Joven Dolian"
	/// reads "DescripcionJovenDolian" and "Zeiss" reads "DescripcionZeiss". There are seventeen
	/// recognised types. They are the same seventeen that GetNombreArma and GetNombreArmadura
	/// switch on, so a new character needs a case in all three methods.
	/// </summary>
	private static string DescripcionPJ(string tipoPersonaje)
	{
		// Stays empty when no case matches. A misspelled, differently cased or null type therefore
		// returns "" rather than throwing, because a C# string switch with no matching label and
		// no default simply falls past the block.
		string result = string.Empty;
		// Writes the received type to the Unity console on every call, using the Boo runtime
		// helper to join the two strings. This makes it possible to see which string actually
		// reached the switch when a description comes back empty.
		UnityEngine.Debug.Log(RuntimeServices.op_Addition("tipo:", tipoPersonaje));
		switch (tipoPersonaje)
		{
		// "Joven Dolian" and "Dolian" are separate types, each with its own key. The space is part
		// of the match, so "JovenDolian" would not match here.
		case "Joven Dolian":
			result = TextManager.GetText("DescripcionJovenDolian");
			break;
		case "Dolian":
			result = TextManager.GetText("DescripcionDolian");
			break;
		case "Laocorn":
			result = TextManager.GetText("DescripcionLaocorn");
			break;
		case "Lunamaria":
			result = TextManager.GetText("DescripcionLunamaria");
			break;
		case "Asakim":
			result = TextManager.GetText("DescripcionAsakim");
			break;
		case "Zanaah":
			result = TextManager.GetText("DescripcionZanaah");
			break;
		case "Sarik":
			result = TextManager.GetText("DescripcionSarik");
			break;
		case "Aslan":
			result = TextManager.GetText("DescripcionAslan");
			break;
		case "Rogarn":
			result = TextManager.GetText("DescripcionRogarn");
			break;
		case "Olympia":
			result = TextManager.GetText("DescripcionOlympia");
			break;
		case "Helena":
			result = TextManager.GetText("DescripcionHelena");
			break;
		case "Rauko":
			result = TextManager.GetText("DescripcionRauko");
			break;
		case "Guilliam":
			result = TextManager.GetText("DescripcionGuilliam");
			break;
		case "Zeiss":
			result = TextManager.GetText("DescripcionZeiss");
			break;
		case "Heinkel":
			result = TextManager.GetText("DescripcionHeinkel");
			break;
		case "Rahal":
			result = TextManager.GetText("DescripcionRahal");
			break;
		case "Schneider":
			result = TextManager.GetText("DescripcionSchneider");
			break;
		}
		return result;
	}

	private static string DescripcionPNJ(string tipoPersonaje)
	{
		return "TODO: Por completar";
	}

	/// <summary>
	/// Returns the weapon name for a character at a tier. The level arrives as object and is tested
	/// against 1, 2, 3, 4 and 5 in that order, and the first equal value picks the key. For
	/// example, ("Laocorn", 3) fails the tests for 1 and 2, matches 3, and returns the text for
	/// "ArmaGaeBolg".
	/// </summary>
	public static string GetNombreArma(string tipoPersonaje, object nivel)
	{
		// This default survives two cases: an unknown type, and a known type whose level matches
		// none of 1 to 5. So ("Dolian", 6) returns "Falta para: Dolian", and ("Nadie", 1) returns
		// "Falta para: Nadie". GetNombreArmadura, by contrast, returns "" in both cases.
		string result = RuntimeServices.op_Addition("Falta para: ", tipoPersonaje);
		// Every weapon key in this switch appears only once, so changing a key's text changes the
		// name for a single character and tier.
		switch (tipoPersonaje)
		{
		// The young form has one fixed weapon and never reads nivel, so any level, including null,
		// gives the "ArmaJian" text.
		case "Joven Dolian":
			result = TextManager.GetText("ArmaJian");
			break;
		case "Dolian":
			// Because nivel is typed object, the test goes through the Boo runtime equality helper
			// instead of the == operator, which for object would only compare references. A boxed
			// int 1 matches this first branch.
			if (RuntimeServices.EqualityOperator(nivel, 1))
				result = TextManager.GetText("ArmaMasamune");
			else if (RuntimeServices.EqualityOperator(nivel, 2))
				result = TextManager.GetText("ArmaMuramasa");
			else if (RuntimeServices.EqualityOperator(nivel, 3))
				result = TextManager.GetText("ArmaKitetsu");
			else if (RuntimeServices.EqualityOperator(nivel, 4))
				result = TextManager.GetText("ArmaLagrimaLuna");
			else if (RuntimeServices.EqualityOperator(nivel, 5))
				result = TextManager.GetText("ArmaEspirituVictoria");
			// If none of the five tests matched, the break leaves result holding the "Falta para:
			// " default set before the switch.
			break;
		case "Laocorn":
			if (RuntimeServices.EqualityOperator(nivel, 1))
				result = TextManager.GetText("ArmaPilum");
			else if (RuntimeServices.EqualityOperator(nivel, 2))
				result = TextManager.GetText("ArmaAhlspiess");
			else if (RuntimeServices.EqualityOperator(nivel, 3))
				result = TextManager.GetText("ArmaGaeBolg");
			else if (RuntimeServices.EqualityOperator(nivel, 4))
				result = TextManager.GetText("ArmaGungnir");
			else if (RuntimeServices.EqualityOperator(nivel, 5))
				result = TextManager.GetText("ArmaRequiemSolemne");
			break;
		case "Lunamaria":
			if (RuntimeServices.EqualityOperator(nivel, 1))
				result = TextManager.GetText("ArmaWeissritter");
			else if (RuntimeServices.EqualityOperator(nivel, 2))
				result = TextManager.GetText("ArmaEjecutora");
			else if (RuntimeServices.EqualityOperator(nivel, 3))
				result = TextManager.GetText("ArmaMahne");
			else if (RuntimeServices.EqualityOperator(nivel, 4))
				result = TextManager.GetText("ArmaSagradoDeber");
			else if (RuntimeServices.EqualityOperator(nivel, 5))
				result = TextManager.GetText("ArmaNothung");
			break;
		case "Asakim":
			if (RuntimeServices.EqualityOperator(nivel, 1))
				result = TextManager.GetText("ArmaMisericordia");
			else if (RuntimeServices.EqualityOperator(nivel, 2))
				result = TextManager.GetText("ArmaPenitenciaEterna");
			else if (RuntimeServices.EqualityOperator(nivel, 3))
				result = TextManager.GetText("ArmaHacedoraViudas");
			else if (RuntimeServices.EqualityOperator(nivel, 4))
				result = TextManager.GetText("ArmaSacrifar");
			else if (RuntimeServices.EqualityOperator(nivel, 5))
				result = TextManager.GetText("ArmaDevoradoraAlmas");
			break;
		case "Zanaah":
			if (RuntimeServices.EqualityOperator(nivel, 1))
				result = TextManager.GetText("ArmaDestructora");
			else if (RuntimeServices.EqualityOperator(nivel, 2))
				result = TextManager.GetText("ArmaAlfimia");
			else if (RuntimeServices.EqualityOperator(nivel, 3))
				result = TextManager.GetText("ArmaKusanagi");
			else if (RuntimeServices.EqualityOperator(nivel, 4))
				result = TextManager.GetText("ArmaSuzaku");
			else if (RuntimeServices.EqualityOperator(nivel, 5))
				result = TextManager.GetText("ArmaOkami");
			break;
		case "Sarik":
			if (RuntimeServices.EqualityOperator(nivel, 1))
				result = TextManager.GetText("ArmaSegadora");
			else if (RuntimeServices.EqualityOperator(nivel, 2))
				result = TextManager.GetText("ArmaSaturnalia");
			else if (RuntimeServices.EqualityOperator(nivel, 3))
				result = TextManager.GetText("ArmaTiempoCosecha");
			else if (RuntimeServices.EqualityOperator(nivel, 4))
				result = TextManager.GetText("ArmaQuiebraMontanas");
			else if (RuntimeServices.EqualityOperator(nivel, 5))
				result = TextManager.GetText("ArmaCaidaTitanes");
			break;
		case "Aslan":
			if (RuntimeServices.EqualityOperator(nivel, 1))
				result = TextManager.GetText("ArmaRompecorazas");
			else if (RuntimeServices.EqualityOperator(nivel, 2))
				result = TextManager.GetText("ArmaJuggernaut");
			else if (RuntimeServices.EqualityOperator(nivel, 3))
				result = TextManager.GetText("ArmaMjolnir");
			else if (RuntimeServices.EqualityOperator(nivel, 4))
				result = TextManager.GetText("ArmaRedentorCausas");
			else if (RuntimeServices.EqualityOperator(nivel, 5))
				result = TextManager.GetText("ArmaJuicioCelestial");
			break;
		case "Rogarn":
			if (RuntimeServices.EqualityOperator(nivel, 1))
				result = TextManager.GetText("ArmaBourdonasse");
			else if (RuntimeServices.EqualityOperator(nivel, 2))
				result = TextManager.GetText("ArmaBardiche");
			else if (RuntimeServices.EqualityOperator(nivel, 3))
				result = TextManager.GetText("ArmaSaqueadora");
			else if (RuntimeServices.EqualityOperator(nivel, 4))
				result = TextManager.GetText("ArmaAceroEscarcha");
			else if (RuntimeServices.EqualityOperator(nivel, 5))
				result = TextManager.GetText("ArmaPesadillaHielos");
			break;
		case "Olympia":
			if (RuntimeServices.EqualityOperator(nivel, 1))
				result = TextManager.GetText("ArmaOrthus");
			else if (RuntimeServices.EqualityOperator(nivel, 2))
				result = TextManager.GetText("ArmaKerberos");
			else if (RuntimeServices.EqualityOperator(nivel, 3))
				result = TextManager.GetText("ArmaScylla");
			else if (RuntimeServices.EqualityOperator(nivel, 4))
				result = TextManager.GetText("ArmaJormungand");
			else if (RuntimeServices.EqualityOperator(nivel, 5))
				result = TextManager.GetText("ArmaFenrir");
			break;
		case "Helena":
			if (RuntimeServices.EqualityOperator(nivel, 1))
				result = TextManager.GetText("ArmaClaymore");
			else if (RuntimeServices.EqualityOperator(nivel, 2))
				result = TextManager.GetText("ArmaAbsolucion");
			else if (RuntimeServices.EqualityOperator(nivel, 3))
				result = TextManager.GetText("ArmaSanguinaria");
			else if (RuntimeServices.EqualityOperator(nivel, 4))
				result = TextManager.GetText("ArmaMatareyes");
			else if (RuntimeServices.EqualityOperator(nivel, 5))
				result = TextManager.GetText("ArmaHeraldoOlvido");
			break;
		case "Rauko":
			if (RuntimeServices.EqualityOperator(nivel, 1))
				result = TextManager.GetText("ArmaZweihander");
			else if (RuntimeServices.EqualityOperator(nivel, 2))
				result = TextManager.GetText("ArmaCaladbolg");
			else if (RuntimeServices.EqualityOperator(nivel, 3))
				result = TextManager.GetText("ArmaValkiria");
			else if (RuntimeServices.EqualityOperator(nivel, 4))
				result = TextManager.GetText("ArmaMagnaCalibur");
			else if (RuntimeServices.EqualityOperator(nivel, 5))
				result = TextManager.GetText("ArmaPaxDei");
			break;
		case "Guilliam":
			if (RuntimeServices.EqualityOperator(nivel, 1))
				result = TextManager.GetText("ArmaObsidiana");
			else if (RuntimeServices.EqualityOperator(nivel, 2))
				result = TextManager.GetText("ArmaAtardecer");
			else if (RuntimeServices.EqualityOperator(nivel, 3))
				result = TextManager.GetText("ArmaNocheProfunda");
			else if (RuntimeServices.EqualityOperator(nivel, 4))
				result = TextManager.GetText("ArmaNiflheim");
			else if (RuntimeServices.EqualityOperator(nivel, 5))
				result = TextManager.GetText("ArmaExUmbra");
			break;
		case "Zeiss":
			if (RuntimeServices.EqualityOperator(nivel, 1))
				result = TextManager.GetText("ArmaVestigio");
			else if (RuntimeServices.EqualityOperator(nivel, 2))
				result = TextManager.GetText("ArmaAmanecer");
			else if (RuntimeServices.EqualityOperator(nivel, 3))
				result = TextManager.GetText("ArmaLumineris");
			else if (RuntimeServices.EqualityOperator(nivel, 4))
				result = TextManager.GetText("ArmaMuspelheim");
			else if (RuntimeServices.EqualityOperator(nivel, 5))
				result = TextManager.GetText("ArmaIgnisFatum");
			break;
		case "Heinkel":
			if (RuntimeServices.EqualityOperator(nivel, 1))
				result = TextManager.GetText("ArmaAcechanteNocturno");
			else if (RuntimeServices.EqualityOperator(nivel, 2))
				result = TextManager.GetText("ArmaSilencio");
			else if (RuntimeServices.EqualityOperator(nivel, 3))
				result = TextManager.GetText("ArmaVientoFunesto");
			else if (RuntimeServices.EqualityOperator(nivel, 4))
				result = TextManager.GetText("ArmaBanshee");
			else if (RuntimeServices.EqualityOperator(nivel, 5))
				result = TextManager.GetText("ArmaCyphis");
			break;
		case "Rahal":
			if (RuntimeServices.EqualityOperator(nivel, 1))
				result = TextManager.GetText("ArmaKatzbalger");
			else if (RuntimeServices.EqualityOperator(nivel, 2))
				result = TextManager.GetText("ArmaFlamberge");
			else if (RuntimeServices.EqualityOperator(nivel, 3))
				result = TextManager.GetText("ArmaEpion");
			else if (RuntimeServices.EqualityOperator(nivel, 4))
				result = TextManager.GetText("ArmaBalrog");
			else if (RuntimeServices.EqualityOperator(nivel, 5))
				result = TextManager.GetText("ArmaRexSavior");
			break;
		case "Schneider":
			if (RuntimeServices.EqualityOperator(nivel, 1))
				result = TextManager.GetText("ArmaFausto");
			else if (RuntimeServices.EqualityOperator(nivel, 2))
				result = TextManager.GetText("ArmaDamocles");
			else if (RuntimeServices.EqualityOperator(nivel, 3))
				result = TextManager.GetText("ArmaCastigoEras");
			else if (RuntimeServices.EqualityOperator(nivel, 4))
				result = TextManager.GetText("ArmaFriaMano");
			else if (RuntimeServices.EqualityOperator(nivel, 5))
				result = TextManager.GetText("ArmaPortadoraTragedias");
			break;
		}
		return result;
	}

	/// <summary>
	/// Returns the armour name for a character at a tier, using the same shape as GetNombreArma:
	/// exact type match, then ordered level tests from 1 to 5 through the Boo equality helper.
	/// Unlike the weapon keys, many armour keys are shared between characters, sometimes at
	/// different tiers. For example, "ArmaduraPlacas" is tier 1 for Laocorn and Rauko, tier 2 for
	/// Aslan and Rahal, and tier 3 for Lunamaria and Helena. Editing the text behind a shared key
	/// renames it for every character that uses it.
	/// </summary>
	public static string GetNombreArmadura(string tipoPersonaje, object nivel)
	{
		// An empty default, so an unknown type or a level outside 1 to 5 returns "".
		string result = string.Empty;
		switch (tipoPersonaje)
		{
		case "Joven Dolian":
			// The young form wears one fixed armour whatever the level.
			result = TextManager.GetText("ArmaduraForajido");
			break;
		case "Dolian":
			// Tiers 1 to 3 here use the same keys as Asakim's, so the two characters differ only
			// at tiers 4 and 5.
			if (RuntimeServices.EqualityOperator(nivel, 1))
				result = TextManager.GetText("ArmaduraCueroEndurecido");
			else if (RuntimeServices.EqualityOperator(nivel, 2))
				result = TextManager.GetText("ArmaduraEscamas");
			else if (RuntimeServices.EqualityOperator(nivel, 3))
				result = TextManager.GetText("ArmaduraSemicompleta");
			else if (RuntimeServices.EqualityOperator(nivel, 4))
				result = TextManager.GetText("ArmaduraSolRadiante");
			else if (RuntimeServices.EqualityOperator(nivel, 5))
				result = TextManager.GetText("ArmaduraCieloTierra");
			break;
		case "Laocorn":
			// Laocorn and Rauko share their first three keys: Placas, Completa, CapitanCampana.
			if (RuntimeServices.EqualityOperator(nivel, 1))
				result = TextManager.GetText("ArmaduraPlacas");
			else if (RuntimeServices.EqualityOperator(nivel, 2))
				result = TextManager.GetText("ArmaduraCompleta");
			else if (RuntimeServices.EqualityOperator(nivel, 3))
				result = TextManager.GetText("ArmaduraCapitanCampana");
			else if (RuntimeServices.EqualityOperator(nivel, 4))
				result = TextManager.GetText("ArmaduraEscudoEstelar");
			else if (RuntimeServices.EqualityOperator(nivel, 5))
				result = TextManager.GetText("ArmaduraIdealPerpetuo");
			break;
		case "Lunamaria":
			// Lunamaria and Helena share their first three keys: Fragmentada, Semicompleta,
			// Placas.
			if (RuntimeServices.EqualityOperator(nivel, 1))
				result = TextManager.GetText("ArmaduraFragmentada");
			else if (RuntimeServices.EqualityOperator(nivel, 2))
				result = TextManager.GetText("ArmaduraSemicompleta");
			else if (RuntimeServices.EqualityOperator(nivel, 3))
				result = TextManager.GetText("ArmaduraPlacas");
			else if (RuntimeServices.EqualityOperator(nivel, 4))
				result = TextManager.GetText("ArmaduraAegis");
			else if (RuntimeServices.EqualityOperator(nivel, 5))
				result = TextManager.GetText("ArmaduraPeacecraft");
			break;
		case "Asakim":
			if (RuntimeServices.EqualityOperator(nivel, 1))
				result = TextManager.GetText("ArmaduraCueroEndurecido");
			else if (RuntimeServices.EqualityOperator(nivel, 2))
				result = TextManager.GetText("ArmaduraEscamas");
			else if (RuntimeServices.EqualityOperator(nivel, 3))
				result = TextManager.GetText("ArmaduraSemicompleta");
			else if (RuntimeServices.EqualityOperator(nivel, 4))
				result = TextManager.GetText("ArmaduraPerdicionNocturna");
			else if (RuntimeServices.EqualityOperator(nivel, 5))
				result = TextManager.GetText("ArmaduraMantoPecados");
			break;
		case "Zanaah":
			// Zanaah and Schneider share their first three keys: Semicompleta, Yoroi,
			// CompletaPiezas.
			if (RuntimeServices.EqualityOperator(nivel, 1))
				result = TextManager.GetText("ArmaduraSemicompleta");
			else if (RuntimeServices.EqualityOperator(nivel, 2))
				result = TextManager.GetText("ArmaduraYoroi");
			else if (RuntimeServices.EqualityOperator(nivel, 3))
				result = TextManager.GetText("ArmaduraCompletaPiezas");
			else if (RuntimeServices.EqualityOperator(nivel, 4))
				result = TextManager.GetText("ArmaduraRekka");
			else if (RuntimeServices.EqualityOperator(nivel, 5))
				result = TextManager.GetText("ArmaduraDiosaBatalla");
			break;
		case "Sarik":
			// Sarik and Rogarn share four tiers and differ only at tier 5, where Sarik gets
			// CorazonTierra and Rogarn gets MarcaConquistador.
			if (RuntimeServices.EqualityOperator(nivel, 1))
				result = TextManager.GetText("ArmaduraMantosAnimales");
			else if (RuntimeServices.EqualityOperator(nivel, 2))
				result = TextManager.GetText("ArmaduraFragmentada");
			else if (RuntimeServices.EqualityOperator(nivel, 3))
				result = TextManager.GetText("ArmaduraCascoBestia");
			else if (RuntimeServices.EqualityOperator(nivel, 4))
				result = TextManager.GetText("ArmaduraTatuajesMatanza");
			else if (RuntimeServices.EqualityOperator(nivel, 5))
				result = TextManager.GetText("ArmaduraCorazonTierra");
			break;
		case "Aslan":
			// Aslan and Rahal share their first three keys: MantosAnimales, Placas, Completa.
			if (RuntimeServices.EqualityOperator(nivel, 1))
				result = TextManager.GetText("ArmaduraMantosAnimales");
			else if (RuntimeServices.EqualityOperator(nivel, 2))
				result = TextManager.GetText("ArmaduraPlacas");
			else if (RuntimeServices.EqualityOperator(nivel, 3))
				result = TextManager.GetText("ArmaduraCompleta");
			else if (RuntimeServices.EqualityOperator(nivel, 4))
				result = TextManager.GetText("ArmaduraProtectorAdastrea");
			else if (RuntimeServices.EqualityOperator(nivel, 5))
				result = TextManager.GetText("ArmaduraGuardianCarmesi");
			break;
		case "Rogarn":
			if (RuntimeServices.EqualityOperator(nivel, 1))
				result = TextManager.GetText("ArmaduraMantosAnimales");
			else if (RuntimeServices.EqualityOperator(nivel, 2))
				result = TextManager.GetText("ArmaduraFragmentada");
			else if (RuntimeServices.EqualityOperator(nivel, 3))
				result = TextManager.GetText("ArmaduraCascoBestia");
			else if (RuntimeServices.EqualityOperator(nivel, 4))
				result = TextManager.GetText("ArmaduraTatuajesMatanza");
			else if (RuntimeServices.EqualityOperator(nivel, 5))
				result = TextManager.GetText("ArmaduraMarcaConquistador");
			break;
		case "Olympia":
			// Olympia and Heinkel share their first three keys: CueroEndurecido, MantosAnimales,
			// Fragmentada.
			if (RuntimeServices.EqualityOperator(nivel, 1))
				result = TextManager.GetText("ArmaduraCueroEndurecido");
			else if (RuntimeServices.EqualityOperator(nivel, 2))
				result = TextManager.GetText("ArmaduraMantosAnimales");
			else if (RuntimeServices.EqualityOperator(nivel, 3))
				result = TextManager.GetText("ArmaduraFragmentada");
			else if (RuntimeServices.EqualityOperator(nivel, 4))
				result = TextManager.GetText("ArmaduraSenoraBestias");
			else if (RuntimeServices.EqualityOperator(nivel, 5))
				result = TextManager.GetText("ArmaduraFantasmaBosque");
			break;
		case "Helena":
			if (RuntimeServices.EqualityOperator(nivel, 1))
				result = TextManager.GetText("ArmaduraFragmentada");
			else if (RuntimeServices.EqualityOperator(nivel, 2))
				result = TextManager.GetText("ArmaduraSemicompleta");
			else if (RuntimeServices.EqualityOperator(nivel, 3))
				result = TextManager.GetText("ArmaduraPlacas");
			else if (RuntimeServices.EqualityOperator(nivel, 4))
				result = TextManager.GetText("ArmaduraPalladion");
			else if (RuntimeServices.EqualityOperator(nivel, 5))
				result = TextManager.GetText("ArmaduraNemesis");
			break;
		case "Rauko":
			if (RuntimeServices.EqualityOperator(nivel, 1))
				result = TextManager.GetText("ArmaduraPlacas");
			else if (RuntimeServices.EqualityOperator(nivel, 2))
				result = TextManager.GetText("ArmaduraCompleta");
			else if (RuntimeServices.EqualityOperator(nivel, 3))
				result = TextManager.GetText("ArmaduraCapitanCampana");
			else if (RuntimeServices.EqualityOperator(nivel, 4))
				result = TextManager.GetText("ArmaduraCruzAurea");
			else if (RuntimeServices.EqualityOperator(nivel, 5))
				result = TextManager.GetText("ArmaduraMementoMori");
			break;
		case "Guilliam":
			// Guilliam and Zeiss share their first three keys, which are the only three
			// "Ropajes/Runas/Glifos" keys in the switch.
			if (RuntimeServices.EqualityOperator(nivel, 1))
				result = TextManager.GetText("ArmaduraRopajesOrden");
			else if (RuntimeServices.EqualityOperator(nivel, 2))
				result = TextManager.GetText("ArmaduraRunasSalvaguarda");
			else if (RuntimeServices.EqualityOperator(nivel, 3))
				result = TextManager.GetText("ArmaduraGlifosAncestrales");
			else if (RuntimeServices.EqualityOperator(nivel, 4))
				result = TextManager.GetText("ArmaduraRosarioCuentas");
			else if (RuntimeServices.EqualityOperator(nivel, 5))
				result = TextManager.GetText("ArmaduraOjoBezar");
			break;
		case "Zeiss":
			if (RuntimeServices.EqualityOperator(nivel, 1))
				result = TextManager.GetText("ArmaduraRopajesOrden");
			else if (RuntimeServices.EqualityOperator(nivel, 2))
				result = TextManager.GetText("ArmaduraRunasSalvaguarda");
			else if (RuntimeServices.EqualityOperator(nivel, 3))
				result = TextManager.GetText("ArmaduraGlifosAncestrales");
			else if (RuntimeServices.EqualityOperator(nivel, 4))
				result = TextManager.GetText("ArmaduraPergaminosSpiritua");
			else if (RuntimeServices.EqualityOperator(nivel, 5))
				result = TextManager.GetText("ArmaduraSutraPurificacion");
			break;
		case "Heinkel":
			if (RuntimeServices.EqualityOperator(nivel, 1))
				result = TextManager.GetText("ArmaduraCueroEndurecido");
			else if (RuntimeServices.EqualityOperator(nivel, 2))
				result = TextManager.GetText("ArmaduraMantosAnimales");
			else if (RuntimeServices.EqualityOperator(nivel, 3))
				result = TextManager.GetText("ArmaduraFragmentada");
			else if (RuntimeServices.EqualityOperator(nivel, 4))
				result = TextManager.GetText("ArmaduraTentacion");
			else if (RuntimeServices.EqualityOperator(nivel, 5))
				result = TextManager.GetText("ArmaduraIkol");
			break;
		case "Rahal":
			if (RuntimeServices.EqualityOperator(nivel, 1))
				result = TextManager.GetText("ArmaduraMantosAnimales");
			else if (RuntimeServices.EqualityOperator(nivel, 2))
				result = TextManager.GetText("ArmaduraPlacas");
			else if (RuntimeServices.EqualityOperator(nivel, 3))
				result = TextManager.GetText("ArmaduraCompleta");
			else if (RuntimeServices.EqualityOperator(nivel, 4))
				result = TextManager.GetText("ArmaduraEscudoEmperador");
			else if (RuntimeServices.EqualityOperator(nivel, 5))
				result = TextManager.GetText("ArmaduraOrgulloImperial");
			break;
		case "Schneider":
			if (RuntimeServices.EqualityOperator(nivel, 1))
				result = TextManager.GetText("ArmaduraSemicompleta");
			else if (RuntimeServices.EqualityOperator(nivel, 2))
				result = TextManager.GetText("ArmaduraYoroi");
			else if (RuntimeServices.EqualityOperator(nivel, 3))
				result = TextManager.GetText("ArmaduraCompletaPiezas");
			else if (RuntimeServices.EqualityOperator(nivel, 4))
				result = TextManager.GetText("ArmaduraEspectroVengativo");
			else if (RuntimeServices.EqualityOperator(nivel, 5))
				result = TextManager.GetText("ArmaduraVacioBlanco");
			break;
		}
		return result;
	}

	/// <summary>
	/// Picks the weapon-effect text from the level. Here nivel is a plain int matched by a switch,
	/// not an object tested through the runtime helper. The key suffix is the level minus one, so 1
	/// reads "EfectoArma0", 3 reads "EfectoArma2" and 5 reads "EfectoArma4". A type string is
	/// accepted but the key is built from nivel alone, so two characters at the same level get the
	/// same text.
	/// </summary>
	public static string GetEfectoArma(string tipoPersonaje, int nivel)
	{
		// Levels outside 1 to 5, such as 0, 6 or a negative value, match no case and return "".
		string result = string.Empty;
		switch (nivel)
		{
		case 1:
			result = TextManager.GetText("EfectoArma0");
			break;
		case 2:
			result = TextManager.GetText("EfectoArma1");
			break;
		case 3:
			result = TextManager.GetText("EfectoArma2");
			break;
		case 4:
			result = TextManager.GetText("EfectoArma3");
			break;
		case 5:
			result = TextManager.GetText("EfectoArma4");
			break;
		}
		return result;
	}

	/// <summary>
	/// Uses the same zero-based key scheme as GetEfectoArma, with "EfectoArmadura" keys. Level 4
	/// reads "EfectoArmadura3" and level 1 reads "EfectoArmadura0". The key is chosen from nivel
	/// alone.
	/// </summary>
	public static string GetEfectoArmadura(string tipoPersonaje, int nivel)
	{
		// Any level outside 1 to 5 leaves this empty string as the result.
		string result = string.Empty;
		switch (nivel)
		{
		case 1:
			result = TextManager.GetText("EfectoArmadura0");
			break;
		case 2:
			result = TextManager.GetText("EfectoArmadura1");
			break;
		case 3:
			result = TextManager.GetText("EfectoArmadura2");
			break;
		case 4:
			result = TextManager.GetText("EfectoArmadura3");
			break;
		case 5:
			result = TextManager.GetText("EfectoArmadura4");
			break;
		}
		return result;
	}

	/// <summary>
	/// Returns the objective text for a mission. The key is "ObjetivoMision" plus the mission
	/// number for missions 0 to 15 and 101 to 104. The numbers from 16 to 100, negatives and
	/// anything above 104 match nothing and return "". Only mission 4 reads subparte.
	/// </summary>
	public static string GetObjetivos(int mision, int subparte)
	{
		// Empty default for any mission number without a case.
		string result = string.Empty;
		switch (mision)
		{
		case 0:
			result = TextManager.GetText("ObjetivoMision0");
			break;
		case 1:
			result = TextManager.GetText("ObjetivoMision1");
			break;
		case 2:
			result = TextManager.GetText("ObjetivoMision2");
			break;
		case 3:
			result = TextManager.GetText("ObjetivoMision3");
			break;
		case 4:
			// subparte 2 selects the "4B" key. Every other value, including 0, 1 and 3, selects
			// "4A", so mission 4 always returns one of the two variants.
			if (subparte == 2)
			{
				result = TextManager.GetText("ObjetivoMision4B");
			}
			else
			{
				result = TextManager.GetText("ObjetivoMision4A");
			}
			break;
		case 5:
			result = TextManager.GetText("ObjetivoMision5");
			break;
		case 6:
			result = TextManager.GetText("ObjetivoMision6");
			break;
		case 7:
			result = TextManager.GetText("ObjetivoMision7");
			break;
		case 8:
			result = TextManager.GetText("ObjetivoMision8");
			break;
		case 9:
			result = TextManager.GetText("ObjetivoMision9");
			break;
		case 10:
			result = TextManager.GetText("ObjetivoMision10");
			break;
		case 11:
			result = TextManager.GetText("ObjetivoMision11");
			break;
		case 12:
			result = TextManager.GetText("ObjetivoMision12");
			break;
		case 13:
			result = TextManager.GetText("ObjetivoMision13");
			break;
		case 14:
			result = TextManager.GetText("ObjetivoMision14");
			break;
		case 15:
			result = TextManager.GetText("ObjetivoMision15");
			break;
		// Missions 101 to 104 form a separate numbered block. Their keys use the full number, for
		// example "ObjetivoMision101", not an offset from 100.
		case 101:
			result = TextManager.GetText("ObjetivoMision101");
			break;
		case 102:
			result = TextManager.GetText("ObjetivoMision102");
			break;
		case 103:
			result = TextManager.GetText("ObjetivoMision103");
			break;
		case 104:
			result = TextManager.GetText("ObjetivoMision104");
			break;
		}
		return result;
	}

	/// <summary>
	/// Mirrors GetObjetivos with "DesafioMision" keys. It uses the same mission ranges and the same
	/// mission-4 split on subparte. A new mission number needs a case in both methods, or one of
	/// the two texts comes back empty.
	/// </summary>
	public static string GetDesafios(int mision, int subparte)
	{
		// Empty default for any unlisted mission, matching GetObjetivos.
		string result = string.Empty;
		switch (mision)
		{
		case 0:
			result = TextManager.GetText("DesafioMision0");
			break;
		case 1:
			result = TextManager.GetText("DesafioMision1");
			break;
		case 2:
			result = TextManager.GetText("DesafioMision2");
			break;
		case 3:
			result = TextManager.GetText("DesafioMision3");
			break;
		case 4:
			// As in GetObjetivos, only subparte 2 selects the "4B" variant, and any other value
			// falls to "4A".
			if (subparte == 2)
			{
				result = TextManager.GetText("DesafioMision4B");
			}
			else
			{
				result = TextManager.GetText("DesafioMision4A");
			}
			break;
		case 5:
			result = TextManager.GetText("DesafioMision5");
			break;
		case 6:
			result = TextManager.GetText("DesafioMision6");
			break;
		case 7:
			result = TextManager.GetText("DesafioMision7");
			break;
		case 8:
			result = TextManager.GetText("DesafioMision8");
			break;
		case 9:
			result = TextManager.GetText("DesafioMision9");
			break;
		case 10:
			result = TextManager.GetText("DesafioMision10");
			break;
		case 11:
			result = TextManager.GetText("DesafioMision11");
			break;
		case 12:
			result = TextManager.GetText("DesafioMision12");
			break;
		case 13:
			result = TextManager.GetText("DesafioMision13");
			break;
		case 14:
			result = TextManager.GetText("DesafioMision14");
			break;
		case 15:
			result = TextManager.GetText("DesafioMision15");
			break;
		// Missions 101 to 104 again use the full number in the key, for example
		// "DesafioMision101".
		case 101:
			result = TextManager.GetText("DesafioMision101");
			break;
		case 102:
			result = TextManager.GetText("DesafioMision102");
			break;
		case 103:
			result = TextManager.GetText("DesafioMision103");
			break;
		case 104:
			result = TextManager.GetText("DesafioMision104");
			break;
		}
		return result;
	}

	/// <summary>
	/// Maps one of nine class names to the key "Clase" plus the name. "Paladin" reads
	/// "ClasePaladin" and "Exploradora" reads "ClaseExploradora". The match is exact and
	/// case-sensitive, so "paladin" or an accented spelling returns "".
	/// </summary>
	public static string GetNombreClase(string clase)
	{
		// Stays empty for an unknown or null class, since the string switch has no default label.
		string result = string.Empty;
		switch (clase)
		{
		case "Aprendiz":
			result = TextManager.GetText("ClaseAprendiz");
			break;
		case "Conquistador":
			result = TextManager.GetText("ClaseConquistador");
			break;
		case "Custodio":
			result = TextManager.GetText("ClaseCustodio");
			break;
		case "Paladin":
			result = TextManager.GetText("ClasePaladin");
			break;
		case "Kensei":
			result = TextManager.GetText("ClaseKensei");
			break;
		case "Gerspent":
			result = TextManager.GetText("ClaseGerspent");
			break;
		case "Berserker":
			result = TextManager.GetText("ClaseBerserker");
			break;
		case "Exploradora":
			result = TextManager.GetText("ClaseExploradora");
			break;
		case "Hechicero":
			result = TextManager.GetText("ClaseHechicero");
			break;
		}
		return result;
	}
}
