/*
 * Extends Utente with a settore and a fullName that is not computed from uteNome or uteCognome.
 */
namespace TestInfragistics.Model
{
    public class Tecnici : Utente
    {
        public string settore { get; set;}
        public string fullName { get; set; }
    }
}
