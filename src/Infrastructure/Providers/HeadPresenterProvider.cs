/*
 * Assembles a presenter for a view from freshly built actions. Because the presenter's constructor
 * creates and saves a new head, each call resets the shared game state.
 */
using Presentation;

namespace Infrastructure.Providers
{
    public static class HeadPresenterProvider
    {
        public static HeadPresenter For(HeadView view)
        {
            return new HeadPresenter(
                view,
                HeadActionsProvider.ProvideRetrieveHeadAction(),
                HeadActionsProvider.ProvideTouchBrainSector(),
                HeadActionsProvider.ProvideCreateHead(),
                HeadActionsProvider.ProvideBotAction(),
                HeadActionsProvider.ProvideGetCurrentPointsAction()
            );
        }
    }
}
