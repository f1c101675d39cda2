/*
 * Exposes one parameterless Process call to settings processors.
 */
namespace FullInspector {
    public interface fiSettingsProcessor {
        void Process();
    }
}
