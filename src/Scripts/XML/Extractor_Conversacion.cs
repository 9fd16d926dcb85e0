using System.Collections;
using System.Xml;
using UnityEngine;

[System.Serializable]
public class Extractor_Conversacion : MonoBehaviour
{
	public void Data_Extractor (XmlNodeList escenas) {
		Hashtable posiciones = new Hashtable();
		Hashtable fondos = new Hashtable();
		Hashtable estados = new Hashtable();
		Hashtable comentarios = new Hashtable();
		Hashtable personajes = new Hashtable();
		Hashtable detras = new Hashtable();
		Hashtable estadosD = new Hashtable();
		foreach (XmlElement escena in escenas) {
			string nombre = escena.GetAttribute("nombre");
			ArrayList posicion = new ArrayList();
			ArrayList fondo = new ArrayList();
			ArrayList estado = new ArrayList();
			ArrayList comentario = new ArrayList();
			ArrayList personaje = new ArrayList();
			ArrayList detrasFrase = new ArrayList();
			ArrayList estadoD = new ArrayList();
			foreach (XmlElement frase in escena.GetElementsByTagName("frase")) {
				posicion.Add(frase.GetAttribute("posicion"));
				fondo.Add(frase.GetAttribute("fondo"));
				estado.Add(frase.GetAttribute("estado"));
				comentario.Add(frase.InnerText);
				personaje.Add(frase.GetAttribute("personaje"));
				detrasFrase.Add(frase.GetAttribute("detras"));
				estadoD.Add(frase.GetAttribute("estadoD"));
			}
			posiciones.Add(nombre, posicion);
			fondos.Add(nombre, fondo);
			estados.Add(nombre, estado);
			comentarios.Add(nombre, comentario);
			personajes.Add(nombre, personaje);
			detras.Add(nombre, detrasFrase);
			estadosD.Add(nombre, estadoD);
		}
		SendMessage("recibePosiciones", posiciones);
		SendMessage("recibeFondos", fondos);
		SendMessage("recibeEstados", estados);
		SendMessage("recibeComentarios", comentarios);
		SendMessage("recibePersonajes", personajes);
		SendMessage("recibeDetras", detras);
		SendMessage("recibeEstadoD", estadosD);
	}
}
