/*
 * Runs the whole level for each case and checks one label's readings. It keeps the lines starting
 * with the label and a colon, cuts that prefix and the space after it, and joins what remains with
 * " | " to compare with the expected text.
 */
using System.Linq;
using Xunit;

public class JobTests
{
    /// <summary>
    /// Only the second DynamicGround case passes switchDirection as false; the others use Play's
    /// default of true. For "DynamicGround" the slice starts at 13 + 2 = 15, dropping
    /// "DynamicGround: ".
    /// </summary>
    [Theory]
    [InlineData("BackgroundScale", "scale Vector3 { x = 2, y = 2, z = 0 }, filter Point")]
    [InlineData("DynamicGround", "player velocity x -0.39999998 | direction -1 at 0 s | direction 1 at 2 s | direction -1 at 4 s | direction 1 at 6 s")]
    [InlineData("DynamicGround", "player velocity x 0.39999998 | direction 1 at 0 s | direction 1 at 2 s | direction 1 at 4 s | direction 1 at 6 s", false)]
    [InlineData("FallingGround", "[] at 0 s | [] at 2 s | [Falling Falling] at 4 s | [Falling Falling] at 6 s")]
    [InlineData("TriggerLadder", "[], ladder [] after Crate | [Trigger], ladder [Enable] after Player | [Trigger], ladder [Enable] after Player")]
    [InlineData("TheLastKong flames", "1 at 0 s | 2 at 2 s | 3 at 4 s | 3 at 6 s | 3 at spawn points")]
    [InlineData("TheLastKong keystones", "7, [], exit active False | 8, [Dead], exit active True | 9, [Dead], exit active True")]
    [InlineData("TheLastKong Death", "collider enabled False, exit active False")]
    public void EachJobGivesItsResultsInTheLevel(string job, string results, bool switchDirection = true) =>
        Assert.Equal(results, string.Join(" | ", Level.Play(switchDirection).Where(line => line.StartsWith(job + ":")).Select(line => line[(job.Length + 2)..])));
}
