/// <summary>
/// Contract requiring Guardar, which takes an int slot, plus a parameterless void
/// CargarGuardarCancelar.
/// </summary>
public interface IGuardar
{
	void Guardar(int slot);
	void CargarGuardarCancelar();
}
