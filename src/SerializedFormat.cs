/// <summary>
/// Data format type enum created for serializing events and categories
/// </summary>
public enum SerializedFormat
{
    /// <summary>
    /// As the first member, Binary is the zero default value.
    /// </summary>
    Binary,
    Document
}
