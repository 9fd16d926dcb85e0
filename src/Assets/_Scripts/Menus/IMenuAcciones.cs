/// <summary>
/// Contract of five parameterless void actions, all of which an implementer must provide.
/// </summary>
public interface IMenuAcciones
{
	void AccionMover();
	void AccionAtacar();
	void AccionSanar();
	void AccionDefensa();
	void AccionCancelar();
}
