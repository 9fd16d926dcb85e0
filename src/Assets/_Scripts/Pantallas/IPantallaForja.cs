/// <summary>
/// Contract returning a Personaje and reading and writing an int through GetPuntosForja and
/// SetPuntosForja.
/// </summary>
public interface IPantallaForja {
    Personaje GetPersonaje();
    int GetPuntosForja();
    void SetPuntosForja(int puntosForja);

}
