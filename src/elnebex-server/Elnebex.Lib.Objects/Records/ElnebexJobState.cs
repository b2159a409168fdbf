/*
 * Job processing state whose System.Text.Json form leaves out the id, retry count, retry limit and
 * Ttl, so only the times, status and output are written.
 */
using System.Text.Json.Serialization;

namespace Elnebex.Lib.Objects.Records;

/// <summary>
/// The processing state of a job.
/// </summary>
public class ElnebexJobState
{
    [JsonIgnore]
    public Guid _id { get; set; }
    public DateTime TimeProcessing { get; set; }
    public DateTime TimeDone { get; set; }
    public JobStatus Status { get; set; }

    [JsonIgnore]
    public int Retry { get; set; }
    [JsonIgnore]
    public int? MaxRetries { get; set; }

    [JsonIgnore]
    public double Ttl { get; set; }

    public string? Output { get; set; }
}
