/*
 * Builds a fresh head from the injected configuration and saves it, replacing any head the
 * repository held before.
 */
using Core.Domain;
using Presentation;

namespace Core.Actions
{
  public class CreateHead
  {
    private readonly HeadRepository headRepository;
    private readonly HeadConfiguration headConfiguration;

    public CreateHead()
    {
    }

    public CreateHead(HeadRepository headRepository, HeadConfiguration headConfiguration)
    {
      this.headRepository = headRepository;
      this.headConfiguration = headConfiguration;
    }

    public virtual void Execute()
    {
      var head = new Head(headConfiguration);
      headRepository.Save(head);
    }
  }
}
