/*
 * Lists the states a document can be flagged with, and pairs each past-tense state with its -ing
 * form, such as Saved and Saving.
 */
namespace alleBex
{
    /// <remarks>
    /// Used to flag present operation status.
    /// </remarks>
    [System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Minor Code Smell", "S101:Types should be named in camel case", Justification="<Pending>")]
    internal enum DocumentState
    {
        
        /// <summary>
        /// Closed comes first, so it has the value 0 and is the default of any DocumentState field
        /// that is never assigned.
        /// </summary>
        Closed,
        
        Closing,
        
        Created,
        
        Creating,
        
        Opened,
        
        Opening,
        
        Printed,
        
        Printing,
        
        Saved,
        
        SavedAs,
        
        Saving,
        
        SavingAs,
        
        SynchronizedWithCentral,
        
        SynchronizingWithCentral,
        
        FamilyLoaded,
        
        FamilyLoading,
    }
}
