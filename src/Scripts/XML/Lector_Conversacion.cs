/*
 * On Awake, loads the text resource named by the static localizedFile, parses it as XML, collects
 * every escena element and passes the list to Data_Extractor on this object via SendMessage;
 * localizedFile must be set beforehand.
 */
using System.Xml;
using UnityEngine;

[System.Serializable]
public class Lector_Conversacion : MonoBehaviour
{
	[System.NonSerialized]
	public static string localizedFile;
	private XmlDocument docXML = new XmlDocument();
	private string fileName;
	private TextAsset archivo;

	public void Awake () {
		LoadXML(localizedFile);
	}

	public void LoadXML (string nameFile) {
		fileName = System.IO.Path.Combine(Application.dataPath,nameFile);
		archivo = (TextAsset)Resources.Load(nameFile);
		docXML.LoadXml(archivo.text);
		XmlNodeList escenas = docXML.GetElementsByTagName("escena");
		SendMessage("Data_Extractor",escenas);
	}
}
