/*
 * A plain pair of non-nullable int ids, so each reads as 0 when unset.
 */
namespace TestInfragistics.Model
{
    public class IdTecnico
    {
        public int idTecnico { get; set; }
        public int idUtente { get; set; }
    }
}
