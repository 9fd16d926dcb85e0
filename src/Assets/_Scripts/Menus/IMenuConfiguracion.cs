/// <summary>
/// Single-method contract under which implementers supply a parameterless void
/// ConfiguracionCancelar.
/// </summary>
public interface IMenuConfiguracion
{
	void ConfiguracionCancelar();
}
