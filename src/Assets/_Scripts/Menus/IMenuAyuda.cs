/// <summary>
/// Single-method contract under which implementers supply a parameterless void AyudaCancelar.
/// </summary>
public interface IMenuAyuda
{
	void AyudaCancelar();
}
