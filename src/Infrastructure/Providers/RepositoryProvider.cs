/*
 * Lazily creates one in-memory head repository on first request and keeps it in a static field.
 * Every later caller, including actions built for new presenters, gets that same instance.
 */
using Infrastructure.Repository;
using Presentation;
using Functional.Maybe;

namespace Infrastructure.Providers
{
    public static class RepositoryProvider
    {
        private static Maybe<HeadRepository> headRepository = Maybe<HeadRepository>.Nothing;

        public static HeadRepository ProvideHeadRepository()
        {
            return
                headRepository
                    .SelectOrElse(repository => repository,
                        () =>
                        {
                            headRepository = ((HeadRepository) new InMemoryHeadRepository()).ToMaybe();
                            return headRepository.Value;
                        });
        }
    }
}
