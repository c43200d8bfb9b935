namespace ClinicOffice
{
    /// <summary>
    /// Represents a personal type as expressed by the Person Type field
    /// </summary>
    [System.Flags]
    public enum ePerType
    {
        /// <summary>
        /// Patient
        /// </summary>
        Patient = 1,
        /// <summary>
        /// Contact
        /// </summary>
        Contact = 2,
        /// <summary>
        /// Staff
        /// </summary>
        Staff = 4,
        /// <summary>
        /// Practitioner
        /// </summary>
        Practitioner = 8,
    }

    /// <summary>
    /// Unlike ePerType, these values are not flags; None is the default zero value, so an unset
    /// action reads as None.
    /// </summary>
    public enum eConstraintAction
    {
        None,
        /// <summary>
        /// SetNull needs a nullable referencing column.
        /// </summary>
        SetNull,
        Cascade,
        Restrict
    }
}
