/*
 * Finger ids for first and second touch; First is 0.
 */
namespace SolraDor.Messenger {
    public enum EFingerId {
        First,
        Second,
    }
}
