/*
 * Draws a mission briefing: a title with the mission number, the story text, and three
 * heading-and-text pairs for the victory objective, the defeat conditions and the challenge. The
 * map data is fetched from the delegate once in Start. Refresh does nothing, so later changes to
 * that data are not reread. The story and condition fields of the map data are text keys looked up
 * through TextManager.
 */
using UnityEngine;

public class PantallaMision : MonoBehaviour {

	public IPantallaMision @delegate;
	public GUISkin skinTitulo;
	public GUISkin skinDato;
	
	private DataMapa datosMapa;
	
    private Matrix4x4 _aspectMatrix;
    private ARIntermisionBase _aspectRatioInter;
	
	public virtual void Refresh () {
		
	}
	
	public virtual void Start () {
		_aspectMatrix = Managers.Aspect().GetMatrix();
		_aspectRatioInter = Managers.Aspect().GetIntermisionAspectRatio();	
		// datosMapa must be set before the first OnGUI, which reads it on every pass.
		datosMapa = @delegate.GetDatosMapa();
		Refresh();
	}
	
	public virtual void OnGUI () {
		GUI.matrix = _aspectMatrix;
		GUI.depth = 5;
		
		GUI.skin = skinTitulo;
		// The localized prefix is joined directly to the mission number.
		Utils.DibujaBorde(new Rect(_aspectRatioInter.missionTitlePosition.x, _aspectRatioInter.missionTitlePosition.y, _aspectRatioInter.missionTitleSize.x, _aspectRatioInter.missionTitleSize.y), TextManager.GetText("PantallaMisionMisionNumeroX") + datosMapa.misionNumber);
		GUI.skin = skinDato;
		// The story box starts one missionHeightSeparation step below the title position.
		Utils.DibujaBorde(new Rect(_aspectRatioInter.missionTitlePosition.x, _aspectRatioInter.missionTitlePosition.y + _aspectRatioInter.missionHeightSeparation, _aspectRatioInter.missionStorySize.x, _aspectRatioInter.missionStorySize.y), TextManager.GetText(datosMapa.historiaText));
		
		GUI.skin = skinTitulo;
		// Headings sit 0, 4 and 8 steps of missionHeightSeparation below missionVictoryPosition.
		// Each matching text is drawn one step lower, at 1, 5 and 9.
		Utils.DibujaBorde(new Rect(_aspectRatioInter.missionVictoryPosition.x, _aspectRatioInter.missionVictoryPosition.y, _aspectRatioInter.missionConditionsSize.x, _aspectRatioInter.missionConditionsSize.y), TextManager.GetText("PantallaMisionObjetivoVictoria"));
		Utils.DibujaBorde(new Rect(_aspectRatioInter.missionVictoryPosition.x, _aspectRatioInter.missionVictoryPosition.y + (_aspectRatioInter.missionHeightSeparation * 4), _aspectRatioInter.missionConditionsSize.x, _aspectRatioInter.missionConditionsSize.y), TextManager.GetText("PantallaMisionCondicionesDerrota"));
		Utils.DibujaBorde(new Rect(_aspectRatioInter.missionVictoryPosition.x, _aspectRatioInter.missionVictoryPosition.y + (_aspectRatioInter.missionHeightSeparation * 8), _aspectRatioInter.missionConditionsSize.x, _aspectRatioInter.missionConditionsSize.y), TextManager.GetText("PantallaMisionDesafio"));
		GUI.skin = skinDato;
		Utils.DibujaBorde(new Rect(_aspectRatioInter.missionVictoryPosition.x, _aspectRatioInter.missionVictoryPosition.y + _aspectRatioInter.missionHeightSeparation, _aspectRatioInter.missionConditionsSize.x, _aspectRatioInter.missionConditionsSize.y), TextManager.GetText(datosMapa.victoriaText));
		Utils.DibujaBorde(new Rect(_aspectRatioInter.missionVictoryPosition.x, _aspectRatioInter.missionVictoryPosition.y + (_aspectRatioInter.missionHeightSeparation * 5), _aspectRatioInter.missionConditionsSize.x, _aspectRatioInter.missionConditionsSize.y), TextManager.GetText(datosMapa.derrotaText));
		Utils.DibujaBorde(new Rect(_aspectRatioInter.missionVictoryPosition.x, _aspectRatioInter.missionVictoryPosition.y + (_aspectRatioInter.missionHeightSeparation * 9), _aspectRatioInter.missionConditionsSize.x, _aspectRatioInter.missionConditionsSize.y), TextManager.GetText(datosMapa.desafioText));
	}
	
}
