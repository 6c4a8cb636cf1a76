/*
 * Builds each head action on demand and wires every one to the single shared repository, so the
 * head that one action creates or touches is the head the others read. Each call makes a new
 * action object. CreateHead always gets the fixed default layout, and the bot gets the default
 * interval.
 */
using Core.Actions;

namespace Infrastructure.Providers
{
    public static class HeadActionsProvider
    {
        public static RetrieveHead ProvideRetrieveHeadAction()
        {
            return new RetrieveHead(RepositoryProvider.ProvideHeadRepository());
        }

        public static TouchBrainSector ProvideTouchBrainSector()
        {
            return new TouchBrainSector(RepositoryProvider.ProvideHeadRepository());
        }

        public static CreateHead ProvideCreateHead()
        {
            return new CreateHead(RepositoryProvider.ProvideHeadRepository(), 
                ConfigurationProvider.ProvideDefaultHeadConfiguration());
        }

        public static BotAction ProvideBotAction()
        {
            return new BotAction(
                RepositoryProvider.ProvideHeadRepository(),
                ConfigurationProvider.ProvideDefaultBotConfiguration());
        }

        public static GetCurrentPoints ProvideGetCurrentPointsAction()
        {
            return new GetCurrentPoints(RepositoryProvider.ProvideHeadRepository());
        }
    }
}
