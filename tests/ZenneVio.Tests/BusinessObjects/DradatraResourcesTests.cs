/*
 * Checks that DradatraResources looks its strings up per model type. "APSE" and a blank type give
 * the same non-blank text. One accessor from each piece resolves with a null or whitespace type,
 * and an unknown type throws.
 */
using System.Collections.Generic;
using ZenneVio.BusinessObjects.Resources;
using Xunit;

namespace ZenneVio.Tests.BusinessObjects
{
    public class DradatraResourcesTests
    {
        [Fact]
        public void EachStringAnswersForAModelTypeAndForTheDefault()
        {
            Assert.False(string.IsNullOrWhiteSpace(DradatraResources.Login("APSE")));
            // The blank type resolves to the same text as "APSE".
            Assert.Equal(DradatraResources.Login("APSE"), DradatraResources.Login(""));
        }

        [Fact]
        public void EveryPieceOfTheClassFindsItsStringsUnderTheDefaultType()
        {
            // One accessor of each piece: each builds its key in its own way.
            Assert.NotEmpty(DradatraResources.QuestionnaireResponseTarget(null));
            // A whitespace type, unlike the nulls around it, resolves as well.
            Assert.NotEmpty(DradatraResources.ErrorMaxLength50(" "));
            Assert.NotEmpty(DradatraResources.About(null));
            Assert.NotEmpty(DradatraResources.ErrorRandomizerInit(null));
            Assert.NotEmpty(DradatraResources.ChooseSectionGroup(null));
            Assert.NotEmpty(DradatraResources.OrganisationModelType(null));
        }

        [Fact]
        public void AnUnknownModelTypeHasNoStrings()
        {
            // A type with no strings throws rather than giving an empty text.
            Assert.Throws<KeyNotFoundException>(() => DradatraResources.Login("Unknown"));
        }
    }
}
