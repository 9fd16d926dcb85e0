/// <summary>
/// Contract of three parameterless void methods, each named with the Opciones prefix.
/// </summary>
public interface IMenuDerrota
{
	void OpcionesReiniciarMapa();
	void OpcionesCargar();
	void OpcionesSalir();
}
