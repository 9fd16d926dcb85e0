/// <summary>
/// Contract of eight parameterless void methods, each named with the Opciones prefix, and an
/// implementer must provide all of them.
/// </summary>
public interface IMenuOpciones
{	
	void OpcionesEstadisticas();
	void OpcionesContinuar();
	void OpcionesConfiguracion();
	void OpcionesGuardar();
	void OpcionesCargar();
	void OpcionesReiniciarMapa();
	void OpcionesCancelar();
	void OpcionesAyuda();
}
