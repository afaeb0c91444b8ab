namespace alleBex.Core.Revit.Spooling.Forms
{
    /// <summary>
    /// Spool management form; validation behaviour comes from ValidatedForm.
    /// </summary>
    internal class SpoolManager : ValidatedForm
    {
        public SpoolManager()
        {
        }
    }    
}
