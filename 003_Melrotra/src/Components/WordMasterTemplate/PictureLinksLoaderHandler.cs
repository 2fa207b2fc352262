/*
 * Fills a caller-supplied list of picture ribbon entries when the WordPictureInsertPictureLink
 * event-broker topic is published. The handler clears the collection carried in the event
 * arguments. It then adds one command set per configured picture, copying Id and IdName and
 * attaching a command created under the name AddPictureLinkCommand.
 */
using System.Collections.Generic;
using Appccelerate.Events;
using Melrotra.Solution.WordMasterTemplate.Pictures;
using Appccelerate.EventBroker;
using Appccelerate.EventBroker.Handlers;

namespace Melrotra.Components.WordMasterTemplate
{
    public class PictureLinksLoaderHandler : IPictureLinksLoaderHandler
    {
        /// <summary>
        /// Topic string that publishers must use exactly for this handler to be invoked.
        /// </summary>
        public const string WordPictureInsertPictureLink = "topic://Components/WordMasterTemplate/WordPictureInsertPictureLink";
        private readonly IPictureConfiguration pictureConfiguration;
        private readonly ICommandCreatorFactory commandCreatorFactory;
        private readonly IPictureCommandSetFactory pictureCommandSetFactory;

        public PictureLinksLoaderHandler(IPictureConfiguration pictureConfiguration, ICommandCreatorFactory commandCreatorFactory, IPictureCommandSetFactory pictureCommandSetFactory)
        {
            this.pictureConfiguration = pictureConfiguration;
            this.commandCreatorFactory = commandCreatorFactory;
            this.pictureCommandSetFactory = pictureCommandSetFactory;
        }

        /// <summary>
        /// OnUserInterface has the broker run this handler on the user-interface thread, and the
        /// publisher supplies the collection to fill as the event value.
        /// </summary>
        [EventSubscription(WordPictureInsertPictureLink, typeof(OnUserInterface))]
        public void HandleWordPictureInsertPictureLink(object sender, EventArgs<ICollection<IPictureCommandSet>> eventArgs)
        {
            // Clearing first means the list holds only the current configuration, so a repeated
            // publish adds no duplicates, and an empty configuration leaves the list empty.
            eventArgs.Value.Clear();
            foreach (var picture in pictureConfiguration.Pictures)
            {
                var pictureCommandSet = pictureCommandSetFactory.CreatePictureCommandSet();
                pictureCommandSet.Id = picture.Id;
                pictureCommandSet.IdName = picture.IdName;
                // Every entry gets a command created from the same name, so entries differ only in
                // their Id and IdName.
                pictureCommandSet.RibbonItemCommand = commandCreatorFactory.CreateCommand("AddPictureLinkCommand");
                eventArgs.Value.Add(pictureCommandSet);
            }
        }
    }
}
