namespace Elnebex.Lib.Objects.Records;

/// <summary>
/// The status of a job.
/// </summary>
public enum JobStatus
{
    /// <summary>
    /// Pending is zero, so a state with no status set is Pending.
    /// </summary>
    Pending,
    Processing,
    Done,
    Failed
}
