namespace OBMERA.JA.NORSAVAN.JA_ApplicantEducationDataMaps
{
    // The other half of the partial JA_ApplicantEducationMaps: the table name its am_LoadFieldMaps uses (as in JA_ApplicantEducationMaps.Copy.cs).
    public partial class JA_ApplicantEducationMaps
    {
        private const string JA_ApplicantEducationTableName = "JA_ApplicantEducation";
    }
}
