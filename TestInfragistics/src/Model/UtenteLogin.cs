/*
 * A wrapper that pairs an Utente with an error message string. Either may be null.
 */
namespace TestInfragistics.Model
{
    public class UtenteLogin
    {
        public Utente utente { get; set; }
        public string messaggioErrore { get; set; }
    }
}
