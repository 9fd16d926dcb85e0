/// <summary>
/// Contract of eight parameterless void methods plus the bool query IsMenuEstadisticas.
/// </summary>
public interface IPantallaBaseDelegate {
	
	void Atributos();
	void Habilidades();
	void Estados();
	void Salir();

    void Forja();
    void Escuadra();
	void Mision();
	void Menu();

    bool IsMenuEstadisticas();
}
