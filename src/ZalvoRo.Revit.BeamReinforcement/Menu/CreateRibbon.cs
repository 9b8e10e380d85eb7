/*
 * Produces the ribbon items for the beam reinforcement panel, each made by one Menu bound to the
 * shared MenuBuilder from a command type given as a generic argument. CreateMenu calls these
 * factories and adds the results to the builder in its own order; nothing here builds or places
 * them.
 */
using System.Collections.Generic;
using Ac.Mui;
using ZalvoRo.Revit.BeamReinforcement.Commands;
using ZalvoRo.Revit.MenuBuilder.Ribbon;


namespace ZalvoRo.Revit.BeamReinforcement.Menu
{
    public class CreateRibbon
    {
        #region Fields

        private readonly MenuBuilder.Ribbon.MenuBuilder _menuBuilder;

        private readonly MenuBuilder.Ribbon.Menu _menu;
        #endregion

        #region Constructor

        public CreateRibbon(MenuBuilder.Ribbon.MenuBuilder menuBuilder)
        {
            _menuBuilder = menuBuilder;
            // The Menu is bound to the builder passed in, so items made here belong to the same
            // builder that later builds the panel.
            _menu = new MenuBuilder.Ribbon.Menu(_menuBuilder);
        }

        #endregion

        #region Commands


        public IMenuItem CreateReinfInsertMenuItem()
        {
            return _menu.CreatePushItem<cCreateBeamReinforcement>();
        }

        public IMenuItem CreateReinfModifyMenuItem()
        {
            return _menu.CreatePushItem<cModifyBeamReinforcement>();
        }

        public IMenuItem CreateReinfUpdateMenuItem()
        {
            // Three push items share one stacked slot, and delete is placed here with the two
            // update commands.
            return _menu.CreateStackMenuItem(new StackMenuItem()
            {
                Name = "updateReinforcement",
                Items = new List<IMenuItem>
                {
                    _menu.CreatePushItem<cUpdateBeamReinforcement>(),
                    _menu.CreatePushItem<cUpdateByBeamLinkReinforcement>(),
                    _menu.CreatePushItem<cDeleteBeamReinforcement>()
                }
            });
        }

        public IMenuItem CreateReinfConfigMenuItem()
        {
           // The third entry of this stack is a pull-down rather than a push item; its three
           // children, paths, family loading and help, are split by separators and shown with
           // small images.
           return _menu.CreateStackMenuItem(new StackMenuItem()
           {
                Name = "configuration",
                Items = new List<IMenuItem>
                {
                    _menu.CreatePushItem<cBeamReinforcementConfigurator>(),
                    _menu.CreatePushItem<cBeamLink>(),
                    new PulldownMenuItem()
                    {
                        Name = "settingsPullDown",
                        Items = new List<IMenuItem>
                        {
                            _menu.CreatePushItem<cConfigurePaths>(),
                            _menu.CreateSeparator(),
                            _menu.CreatePushItem<cLoadFamilies>(),
                            _menu.CreateSeparator(),
                            _menu.CreatePushItem<cEHelp>()
                        },
                        UseSmallImagesForChildItems = true
                    }
                }
            });
        }
        #endregion
    }
}
