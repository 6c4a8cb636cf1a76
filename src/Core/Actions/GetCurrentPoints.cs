/*
 * Scores as the seconds elapsed since the stored head was created, fractions included, so 90.5
 * seconds after creation it returns 90.5.
 */
using System;
using Presentation;

namespace Core.Actions
{
  public class GetCurrentPoints
  {
    private readonly HeadRepository headRepository;

    public GetCurrentPoints(HeadRepository headRepository)
    {
      this.headRepository = headRepository;
    }

    public double Execute()
    {
      var initTime = headRepository.Retrieve()
        .GetInitTime();

      var timeSpan = DateTime.Now - initTime;

      return timeSpan.TotalSeconds;
    }
  }
}
