/*
 * Lets the player spend forge points on four upgrade attributes: mastery and dexterity set the
 * weapon level, and resistance and speed set the armor level. Plus and minus buttons only stage
 * temporary increments, moving points between those increments and a local copy of the forge point
 * pool. The anvil button commits them through EstablecerForja, which writes the attributes, levels
 * and level bonuses into the character and hands the remaining points back to the delegate. Each
 * bar shows the committed value in yellow and the staged increment in red on a scale of 10.
 * Refresh reloads everything from the delegate and discards uncommitted increments.
 */
using UnityEngine;

public class PantallaForja : MonoBehaviour {

	public IPantallaForja @delegate;
	public GUISkin skinTitulo;
	public GUISkin skinDato;
	
	private Texture2D yunqueTex;
	private Texture2D botonMenosTex;
	private Texture2D botonMasTex;
	private Texture2D barraVacia;
	private Texture2D barraAmarilla;
	private Texture2D barraRoja;
	private Texture2D bloques;
	
	private Personaje persActual;
	
	/// <summary>
	/// Local working copy of the delegate's forge points. Staged increments are already deducted
	/// from it, and the delegate only sees the new value when EstablecerForja runs.
	/// </summary>
	private int puntosForja;
	
	private string nombreArma;
	private int nivelArma;
	private string descripcionEfectoArma;
	private int maestria;
	/// <summary>
	/// Each mejoraTemporal field holds points staged on top of the committed value beside it. They
	/// stay zero until a plus button succeeds, and EstablecerForja folds them in and resets them.
	/// </summary>
	private int mejoraTemporalMaestria;
	private int destreza;
	private int mejoraTemporalDestreza;
	
	private string nombreArmadura;
	private int nivelArmadura;
	private string descripcionEfectoArmadura;
	private int resistencia;
	private int mejoraTemporalResistencia;
	private int velocidad;
	private int mejoraTemporalVelocidad;
	
	/// <summary>
	/// Vertical offsets copied from the layout. atriforja_separacion moves from the first attribute
	/// row of a block to the second, and separacion_arma_armadura moves from the weapon block to
	/// the armor block.
	/// </summary>
	private int atriforja_separacion;
	private int separacion_arma_armadura;
	
    private Matrix4x4 _aspectMatrix;
    private ARIntermisionBase _aspectRatioInter;
	
	public virtual void Refresh () {
		persActual = @delegate.GetPersonaje();
		// Rereading the points here also drops any staged increments, because they were only taken
		// from the local copy.
		puntosForja = @delegate.GetPuntosForja();
		
		//ARMA
		maestria = persActual.maestriaCombateMejora;
		mejoraTemporalMaestria = 0;
		destreza = persActual.destrezaMejora;
		mejoraTemporalDestreza = 0;
		// The level uses committed values only. Staged increments do not change the shown name or
		// effect until the forge is applied.
		nivelArma = CalcularNivelArma(maestria + destreza);
		nombreArma = Descripciones.GetNombreArma(persActual.tipoPersonaje, nivelArma);
		descripcionEfectoArma = Descripciones.GetEfectoArma(persActual.tipoPersonaje, nivelArma);	
		
		//ARMADURA
		resistencia = persActual.resistenciaMejora;
		mejoraTemporalResistencia = 0;
		velocidad = persActual.velocidadMejora;
		mejoraTemporalVelocidad = 0;
		nivelArmadura = CalcularNivelArmadura(resistencia + velocidad);
		nombreArmadura = Descripciones.GetNombreArmadura(persActual.tipoPersonaje, nivelArmadura);
		descripcionEfectoArmadura = Descripciones.GetEfectoArmadura(persActual.tipoPersonaje, nivelArmadura);	
	}
	
	public virtual void Start () {
		_aspectMatrix = Managers.Aspect().GetMatrix();
		_aspectRatioInter = Managers.Aspect().GetIntermisionAspectRatio();	
		atriforja_separacion = _aspectRatioInter.forgeAtriforja_separacion;
		separacion_arma_armadura = _aspectRatioInter.forgeSeparacion_arma_armadura;
		Refresh();
		yunqueTex = ImageManager.LoadImage("TexIntermision/GraficosIntermision/yunque");
		botonMenosTex = ImageManager.LoadImage("TexIntermision/GraficosIntermision/boton_menos");
		botonMasTex = ImageManager.LoadImage("TexIntermision/GraficosIntermision/boton_mas");
		barraVacia = ImageManager.LoadImage("TexIntermision/GraficosIntermision/barraVaciaP");
		barraAmarilla = ImageManager.LoadImage("TexIntermision/GraficosIntermision/barraAmarillaP");
		barraRoja = ImageManager.LoadImage("TexIntermision/GraficosIntermision/barraRojaP");
		bloques = ImageManager.LoadImage("TexIntermision/GraficosIntermision/bloquesP");
	}
	
	public virtual void OnGUI () {
		GUI.matrix = _aspectMatrix;
		GUI.depth = 5;
		
		GUI.BeginGroup(_aspectRatioInter.forgeGroupRect);
		GUI.skin = skinTitulo;
		Utils.DibujaBorde(_aspectRatioInter.pantallaForjaPuntosForja, TextManager.GetText("PantallaForjaPuntosForja"));
		GUI.skin = skinDato;
		Utils.DibujaBorde(_aspectRatioInter.pantallaForjaPuntosForjaData, puntosForja.ToString());
		// Clicking the anvil commits all four staged increments at once.
		if (GUI.Button(_aspectRatioInter.yunqueTexRect,yunqueTex))
			EstablecerForja ();
		GUI.skin = skinTitulo;
		Utils.DibujaBorde(_aspectRatioInter.pantallaForjaArma, TextManager.GetText("PantallaForjaArma"));
		Utils.DibujaBorde(_aspectRatioInter.pantallaForjaMaestria, TextManager.GetText("PantallaForjaMaestria"));
		Rect pantallaForgeDestreza=_aspectRatioInter.pantallaForjaDestreza;
		pantallaForgeDestreza.y = _aspectRatioInter.pantallaForjaDestreza.y + atriforja_separacion;
		Utils.DibujaBorde(pantallaForgeDestreza, TextManager.GetText("PantallaForjaDestreza"));
		GUI.skin = skinDato;
		Utils.DibujaBorde(_aspectRatioInter.forgeNombreArma, nombreArma);
		Utils.DibujaBorde(_aspectRatioInter.pantallaForjaNivelReducido, TextManager.GetText("PantallaForjaNivelReducido") + nivelArma + " (" + descripcionEfectoArma + ")");
		if (Utils.DibujarBotonConMargen(_aspectRatioInter.botonMenosTex, botonMenosTex, _aspectRatioInter.botonMenosMarginWidth, _aspectRatioInter.botonMenosMarginHeight))
			mejoraTemporalMaestria = RestarAtributo(maestria, mejoraTemporalMaestria);
		if (Utils.DibujarBotonConMargen(_aspectRatioInter.botonMasTex, botonMasTex, _aspectRatioInter.botonMasMarginWidth, _aspectRatioInter.botonMasMarginHeight))
			mejoraTemporalMaestria = SumarAtributo (maestria, mejoraTemporalMaestria);
		Rect botonMenosRect=_aspectRatioInter.botonMenosTex;
		botonMenosRect.y = _aspectRatioInter.botonMenosTex.y + atriforja_separacion;
		if (Utils.DibujarBotonConMargen(botonMenosRect, botonMenosTex, _aspectRatioInter.botonMenosMarginWidth, _aspectRatioInter.botonMenosMarginHeight))
			mejoraTemporalDestreza = RestarAtributo(destreza, mejoraTemporalDestreza);
		
		Rect botonMasRect=_aspectRatioInter.botonMasTex;
		botonMasRect.y= _aspectRatioInter.botonMasTex.y + atriforja_separacion;
		if (Utils.DibujarBotonConMargen(botonMasRect, botonMasTex, _aspectRatioInter.botonMasMarginWidth, _aspectRatioInter.botonMasMarginHeight))
			mejoraTemporalDestreza = SumarAtributo (destreza, mejoraTemporalDestreza);

		Rect mejTemporalMaestriaRect=_aspectRatioInter.mejoraTemporalMaestria;
		// Bars are drawn after the buttons, so a click shows in the bar during the same GUI pass.
		DibujarBarra(mejTemporalMaestriaRect, maestria, mejoraTemporalMaestria);
		mejTemporalMaestriaRect.y=_aspectRatioInter.mejoraTemporalMaestria.y + atriforja_separacion;
		DibujarBarra(mejTemporalMaestriaRect, destreza, mejoraTemporalDestreza);
		GUI.skin = skinTitulo;
		Rect pantallaForgeArmaduraRect = _aspectRatioInter.pantallaForjaArmadura;
		
		pantallaForgeArmaduraRect.y = _aspectRatioInter.pantallaForjaArmadura.y + separacion_arma_armadura;
		Utils.DibujaBorde(pantallaForgeArmaduraRect, TextManager.GetText("PantallaForjaArmadura"));
		
		Rect pantallaForgeResistenciaRect = _aspectRatioInter.pantallaForjaResistencia;
		pantallaForgeResistenciaRect.y=_aspectRatioInter.pantallaForjaResistencia.y + separacion_arma_armadura;
		Utils.DibujaBorde(pantallaForgeResistenciaRect, TextManager.GetText("PantallaForjaResistencia"));
		
		// The speed title reuses the resistance rect shifted by both offsets, which places it on
		// the second row of the armor block.
		pantallaForgeResistenciaRect.y=_aspectRatioInter.pantallaForjaResistencia.y + atriforja_separacion + separacion_arma_armadura;
		Utils.DibujaBorde(pantallaForgeResistenciaRect, TextManager.GetText("PantallaForjaVelocidad"));
		GUI.skin = skinDato;
		Rect forgeNombreArmaduraRect = _aspectRatioInter.forgeNombreArmadura;
		forgeNombreArmaduraRect.y = _aspectRatioInter.forgeNombreArmadura.y + separacion_arma_armadura;
		Utils.DibujaBorde(forgeNombreArmaduraRect, nombreArmadura);
		Rect pantallaForgeNivelReducidoRect = _aspectRatioInter.pantallaForjaNivelReducido;
		pantallaForgeNivelReducidoRect.y = _aspectRatioInter.pantallaForjaNivelReducido.y + separacion_arma_armadura;
		Utils.DibujaBorde(pantallaForgeNivelReducidoRect, TextManager.GetText("PantallaForjaNivelReducido") + nivelArmadura + " (" + descripcionEfectoArmadura + ")");
		Rect botonMenosResistenciaRect = _aspectRatioInter.botonMenosTex;
		botonMenosResistenciaRect.y = _aspectRatioInter.botonMenosTex.y + separacion_arma_armadura;
		if (Utils.DibujarBotonConMargen(botonMenosResistenciaRect, botonMenosTex, _aspectRatioInter.botonMenosMarginWidth, _aspectRatioInter.botonMenosMarginHeight))
			mejoraTemporalResistencia = RestarAtributo (resistencia, mejoraTemporalResistencia);
		Rect botonMasResistenciaRect = _aspectRatioInter.botonMasTex;
		botonMasResistenciaRect.y = _aspectRatioInter.botonMasTex.y + separacion_arma_armadura;
		if (Utils.DibujarBotonConMargen(botonMasResistenciaRect, botonMasTex, _aspectRatioInter.botonMasMarginWidth, _aspectRatioInter.botonMasMarginHeight))
			mejoraTemporalResistencia = SumarAtributo (resistencia, mejoraTemporalResistencia);
		
		Rect botonMenosVelocidadRect = _aspectRatioInter.botonMenosTex;
		botonMenosVelocidadRect.y = _aspectRatioInter.botonMenosTex.y + atriforja_separacion + separacion_arma_armadura;
		if (Utils.DibujarBotonConMargen(botonMenosVelocidadRect, botonMenosTex, _aspectRatioInter.botonMenosMarginWidth, _aspectRatioInter.botonMenosMarginHeight))
			mejoraTemporalVelocidad = RestarAtributo(velocidad, mejoraTemporalVelocidad);
		Rect botonMasVelocidadRect = _aspectRatioInter.botonMasTex;
		botonMasVelocidadRect.y = _aspectRatioInter.botonMasTex.y + atriforja_separacion + separacion_arma_armadura;
		if (Utils.DibujarBotonConMargen(botonMasVelocidadRect, botonMasTex, _aspectRatioInter.botonMasMarginWidth, _aspectRatioInter.botonMasMarginHeight))
			mejoraTemporalVelocidad = SumarAtributo (velocidad, mejoraTemporalVelocidad);
			
		// Armor bars reuse the weapon's first bar rect, shifted down by the weapon-to-armor
		// offset, and for speed also by the row offset.
		Rect mejTemporalArmaduraRect = _aspectRatioInter.mejoraTemporalMaestria;
		mejTemporalArmaduraRect.y = _aspectRatioInter.mejoraTemporalMaestria.y + separacion_arma_armadura;
		DibujarBarra(mejTemporalArmaduraRect, resistencia, mejoraTemporalResistencia);
		
		mejTemporalArmaduraRect.y=_aspectRatioInter.mejoraTemporalMaestria.y+atriforja_separacion + separacion_arma_armadura;
		DibujarBarra(mejTemporalArmaduraRect, velocidad, mejoraTemporalVelocidad);
		GUI.EndGroup();
	}
	/// <summary>
	/// Draws a 0 to 10 bar inside rectBar in four layers: the empty texture at full size, then the
	/// yellow texture clipped to the committed share, then the red texture clipped to the staged
	/// share right after it, and last the block overlay across the whole width. Nested groups clip
	/// the full-size textures, so they are cropped rather than stretched. For a bar 100 wide with
	/// atributo 3 and mejoraAtributo 2, yellow covers 0 to 30 and red covers 30 to 50.
	/// </summary>
	private void DibujarBarra(Rect rectBar, int atributo, int mejoraAtributo) {
		GUI.BeginGroup(rectBar);
		Rect rectBarraVacia = _aspectRatioInter.forgeBarraVacia;
		GUI.DrawTexture(rectBarraVacia, barraVacia);
		rectBarraVacia.width = _aspectRatioInter.forgeBarraVacia.width * atributo / 10;
		GUI.BeginGroup(rectBarraVacia);
		// Reset to the full bar size so the texture keeps its full width inside the narrower
		// clipping group.
		rectBarraVacia = _aspectRatioInter.forgeBarraVacia;
		GUI.DrawTexture(rectBarraVacia, barraAmarilla);	
		GUI.EndGroup();
		rectBarraVacia.x = _aspectRatioInter.forgeBarraVacia.width * atributo / 10;
		rectBarraVacia.width = _aspectRatioInter.forgeBarraVacia.width * mejoraAtributo / 10;
		GUI.BeginGroup(rectBarraVacia);
		rectBarraVacia = _aspectRatioInter.forgeBarraVacia;
		GUI.DrawTexture(rectBarraVacia, barraRoja);	
		GUI.EndGroup();
		// rectBarraVacia is back to the full bar rect here, so the block overlay spans all ten
		// units.
		GUI.DrawTexture (rectBarraVacia, bloques);
		GUI.EndGroup();
	}
	
	//---------------------------------------------------------------------
	// OTROS METODOS
	//---------------------------------------------------------------------
	private int CalcularNivelArmadura(int valorSuma) {
		return CalcularNivelArma(valorSuma);
	}
	
	/// <summary>
	/// One level per 5 points of the sum, starting at 1, using integer division. A sum of 0 to 4
	/// gives 1 and 5 to 9 gives 2. A sum of 20, with both attributes at the cap of 10, gives 5.
	/// </summary>
	private int CalcularNivelArma (int valorSuma) {
		return (valorSuma / 5) + 1;
	}
	
	private int SumarAtributo (int atributo, int mejoraTemporalAtributo) {
		// Three limits must all hold before a point is staged: the total stays below 10, a forge
		// point is left, and the total is below half the character level using integer division.
		// At nivel 7 half is 3, so the total can reach 3. If any limit fails, the
		// insufficient-forge message is spawned instead.
		if (atributo + mejoraTemporalAtributo < 10 && puntosForja > 0 && persActual.nivel/2 > (atributo + mejoraTemporalAtributo)) {
			mejoraTemporalAtributo++;
			puntosForja--;
		}
		else
			Instantiate(Resources.Load("GameObjects/GOEscenario/MenusyBotones/MensajeForjaInsuficiente"));
		return mejoraTemporalAtributo;
	}
	
	private int RestarAtributo (int atributo, int mejoraTemporalAtributo) {
		// Only staged points can be removed, so an attribute never drops below its committed
		// value. Each removed point returns one forge point.
		if (mejoraTemporalAtributo > 0) {
			mejoraTemporalAtributo--;
			puntosForja++;
		}
		return mejoraTemporalAtributo;
	}
	
	private void EstablecerBonusNivelArma (int nivel) {
		// Levels 2 to 5 map to parangon bonuses 2, 4, 6 and 10. Any other level, including 1,
		// gives 0. The value replaces the previous bonus instead of adding to it.
		int parangonNivel = 0;
		switch (nivel) {
			case 2: parangonNivel = 2; break;
			case 3: parangonNivel = 4; break;
			case 4: parangonNivel = 6; break;
			case 5: parangonNivel = 10; break;
		}
		persActual.parangonMejora = parangonNivel;
	}
	
	private void EstablecerBonusNivelArmadura (int nivel) {
		int vidasNivel = 0;
		// Levels 2 to 5 map to vitality bonuses 20, 40, 60 and 100. Any other level gives 0.
		switch (nivel) {
			case 2: vidasNivel = 20; break;
			case 3: vidasNivel = 40; break;
			case 4: vidasNivel = 60; break;
			case 5: vidasNivel = 100; break;
		}
		persActual.vitalidadMejora = vidasNivel;
		// Maximum and current vitality are both set to base plus bonus, so applying the forge puts
		// current vitality at the new maximum. At armor level 3 both become vitalidadBase + 40.
		persActual.vitalidad = persActual.vitalidadActual = persActual.vitalidadBase + vidasNivel;
	}
	
	private void EstablecerForja () {
		Managers.Audio().PlaySound("forja");
		
		//ARMA
		maestria += mejoraTemporalMaestria;
		persActual.maestriaCombateMejora = maestria;
		mejoraTemporalMaestria = 0;
		destreza += mejoraTemporalDestreza;
		persActual.destrezaMejora = destreza;
		mejoraTemporalDestreza = 0;
		nivelArma = CalcularNivelArma(maestria + destreza);
		persActual.nivelArma = nivelArma;
		nombreArma = Descripciones.GetNombreArma(persActual.tipoPersonaje, nivelArma);
		descripcionEfectoArma = Descripciones.GetEfectoArma(persActual.tipoPersonaje, nivelArma);
		EstablecerBonusNivelArma(nivelArma);
		
		//ARMADURA
		resistencia += mejoraTemporalResistencia;
		persActual.resistenciaMejora = resistencia;
		mejoraTemporalResistencia = 0;
		velocidad += mejoraTemporalVelocidad ;
		persActual.velocidadMejora = velocidad;
		mejoraTemporalVelocidad = 0;
		nivelArmadura = CalcularNivelArmadura(resistencia + velocidad);
		persActual.nivelArmadura = nivelArmadura;
		nombreArmadura = Descripciones.GetNombreArmadura(persActual.tipoPersonaje, nivelArmadura);
		descripcionEfectoArmadura = Descripciones.GetEfectoArmadura(persActual.tipoPersonaje, nivelArmadura);
		EstablecerBonusNivelArmadura(nivelArmadura);
		
		// The delegate's pool is updated only here, as the last step. Until then, spent points
		// exist only in puntosForja.
		@delegate.SetPuntosForja(puntosForja);
	}
}
