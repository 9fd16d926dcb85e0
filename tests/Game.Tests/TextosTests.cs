/*
 * Tests the language texts: one starts the menu in English and reads the title and buttons off the
 * drawn GUI, the other compares the keys of esp.txt and eng.txt.
 */
using System;
using System.IO;
using System.Linq;
using UnityEngine;
using Xunit;

public class TextosTests
{
	// The start with an English system language: the title and the main menu take their words from eng.txt.
	[Fact]
	public void ElMenuPrincipalSaleEnElIdiomaCargado()
	{
		var player = new Player("--lang", "eng", "--scene", "MenuPpal", "--data", Path.Combine(Path.GetTempPath(), "textos-tests"));
		player.Run("wait 3");
		Assert.Contains("\"Click to start\"", player.Screen());
		player.Run("click 512 384");
		player.Run("wait 2");
		string[] botones = GUI.LastFrame.Where(c => c.Kind == "Button").Select(c => c.Text).ToArray();
		// Unlabelled buttons are dropped; the rest must match in this order.
		Assert.Equal(new[] { "New game", "Continue", "Credits", "Extras" }, botones.Where(b => !string.IsNullOrEmpty(b)));
	}

	[Fact]
	public void LosDosIdiomasTienenLasMismasClaves()
	{
		Assert.Equal(Claves("esp"), Claves("eng"));
	}

	private static string[] Claves(string idioma)
	{
		// A key is the text before the first '='; '#' lines and lines without '=' are skipped, and
		// ordinal sorting ignores file order while duplicates still count.
		return File.ReadAllLines(Path.Combine(AppContext.BaseDirectory, "Resources", "Textos", idioma + ".txt"))
			.Where(l => !l.StartsWith("#") && l.Contains('='))
			.Select(l => l.Substring(0, l.IndexOf('=')))
			.OrderBy(k => k, StringComparer.Ordinal)
			.ToArray();
	}
}
