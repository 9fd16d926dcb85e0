using System.Collections;
using System.Xml;
using UnityEngine;

[System.Serializable]
public class LectorMapas : ScriptableObject
{
	public ArrayList posicion = new ArrayList();
	public ArrayList terreno = new ArrayList();
	public ArrayList personaje = new ArrayList();
	public ArrayList clase = new ArrayList();
	public ArrayList nivel = new ArrayList();
	public ArrayList orientacion = new ArrayList();
	public ArrayList iaBase = new ArrayList();
	public ArrayList iaSubtipo = new ArrayList();
	public ArrayList iaCantidad1 = new ArrayList();
	public ArrayList iaCantidad2 = new ArrayList();
	private XmlDocument docXML = new XmlDocument();
	private TextAsset archivo;

	public void LoadXml (int numeroMapa) {
		archivo = (TextAsset)Resources.Load("Xml/Mapas/mapa" + numeroMapa);
		docXML.LoadXml(archivo.text);
		foreach(XmlElement casilla in docXML.GetElementsByTagName("casilla"))
		{
			posicion.Add(new Vector2(LeerEntero(casilla, "fila"), LeerEntero(casilla, "columna")));
			terreno.Add(casilla.GetAttribute("terreno"));
			personaje.Add(casilla.GetAttribute("personaje"));
			clase.Add(casilla.GetAttribute("clase"));
			nivel.Add(LeerEntero(casilla, "nivel"));
			orientacion.Add(LeerEntero(casilla, "orientacion"));
			iaBase.Add(casilla.GetAttribute("iaBase"));
			iaSubtipo.Add(casilla.GetAttribute("iaSubtipo"));
			iaCantidad1.Add(LeerEntero(casilla, "iaCantidad1"));
			iaCantidad2.Add(LeerEntero(casilla, "iaCantidad2"));
		}
	}

	private int LeerEntero (XmlElement casilla, string atributo) {
		string valor = casilla.GetAttribute(atributo);
		return valor == string.Empty ? 0 : int.Parse(valor);
	}
}
