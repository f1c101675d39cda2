using System.Linq;
namespace BitStrap {
    /// <Summary>
    /// Implemented by types that update values derived from modified ones.
    /// </Summary>
    public interface IModifiable {
        void UpdateModifiedValues();
    }

    /// <Summary>
    /// Implemented by types that can validate their own state.
    /// </Summary>
    public interface IValidatable {
        /// <summary>
        /// Returns nothing, so an implementer must signal an invalid state itself rather than
        /// through a return value.
        /// </summary>
        void Validate();
    }
}
