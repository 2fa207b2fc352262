/*
 * Composes a kernel over the test solution's users file with the groups and users view models and
 * commands, and drives them through their presenters. One test saves a new group with a product
 * function and a user, then reads it back through IUserManagement in a fresh kernel. Another
 * checks that both components show each other's membership edits over the event broker. The rest
 * check the group and login name validation messages, user deletion, and pasting copied and cut
 * groups. Join wraps a presenter in a Component registered on the event broker, and Select plays a
 * navigation click.
 */
using System.Collections.Generic;
using System.Linq;
using Appccelerate.EventBroker;
using Melrotra.Common;
using Melrotra.Common.Clipboard;
using Melrotra.Components;
using Melrotra.Components.ClipboardContainer;
using Melrotra.Components.Groups;
using Melrotra.Components.Users;
using Melrotra.Solution;
using Melrotra.Solution.UserManagementContainer;
using Melrotra.Tests.Solution;
using Melrotra.Validation;
using Ninject;
using Xunit;

namespace Melrotra.Tests.Components
{
    /// <summary>
    /// The groups and users components on the test solution's users file, through their
    /// presenters, view models and commands; their views are WPF controls and stay out.
    /// </summary>
    public class UserManagementComponentsTests
    {
        [Fact]
        public void AGroupAddedWithAProductFunctionAndAUserIsSavedAndLoadedAgain()
        {
            using (var solution = new TestSolution())
            {
                // The first kernel edits and saves, and a second kernel over the same solution
                // then loads what was saved.
                using (var kernel = Compose(solution))
                {
                    var presenter = kernel.Get<GroupsPresenter>();
                    presenter.Show();
                    var groups = Groups(kernel);
                    Assert.Equal(new[] { "Designers", "Readers" }, groups.Select(group => group.ValidatedGroupName.Value));
                    // The seeded Designers group has Default as its one selected user and two
                    // selected product functions.
                    Assert.Equal(new[] { "Default" }, groups[0].Users.Where(user => user.Selected).Select(user => user.WindowsLoginName));
                    Assert.Equal(new[] { "InsertPicture", "InsertSmartObject" }, groups[0].ProductFunctions.Where(function => function.Selected).Select(function => function.Id));

                    var add = kernel.Get<AddGroupCommand>();
                    add.Execute();
                    var editors = Groups(kernel).Last();
                    // Right after adding a group, the command is disabled.
                    Assert.False(add.CanExecute());
                    editors.ValidatedGroupName.Value = "Editors";
                    foreach (var function in editors.ProductFunctions)
                    {
                        // Leaves exactly one function selected, the one with Id 18.3, whatever was
                        // selected before.
                        function.Selected = function.Id == "18.3";
                    }

                    editors.Users.Single(user => user.WindowsLoginName == "anna").Selected = true;
                    presenter.Save();
                    kernel.Get<ISolutionHandler>().Save();
                }

                using (var kernel = Compose(solution))
                {
                    var userManagement = kernel.Get<IUserManagement>();
                    Assert.Equal(new[] { "Designers", "Readers", "Editors" }, userManagement.Groups.Select(group => group.GroupName));
                    // Product functions come back as key and value pairs, and key 18.3 maps to its
                    // display name.
                    Assert.Equal("Edit Addresses", userManagement.Groups[2].ProductFunctions.Single(function => function.Key == "18.3").Value);
                    // User 1 is anna, already in Readers and now also in Editors.
                    Assert.Equal(new[] { "Readers", "Editors" }, userManagement.Users[1].RelatedGroups.Select(group => group.GroupName));
                    Assert.Equal(new[] { "Designers", "Readers" }, userManagement.Users[0].RelatedGroups.Select(group => group.GroupName));
                }
            }
        }

        /// <summary>
        /// Both components edit the memberships: the one left hands its edits on, and saving writes
        /// only the one in front, so an older view does not undo a newer edit.
        /// </summary>
        [Fact]
        public void EachComponentShowsTheOtherOnesEditsAndSavingKeepsTheLatest()
        {
            using (var solution = new TestSolution())
            using (var kernel = Compose(solution))
            {
                // Join registers each component and its presenter on the event broker, so
                // selection and show events reach both.
                var users = Join(kernel, kernel.Get<UsersPresenter>(), UsersModule.ModuleName);
                var groups = Join(kernel, kernel.Get<GroupsPresenter>(), GroupsModule.ModuleName);
                Select(users);
                Select(groups);
                kernel.Get<AddGroupCommand>().Execute();
                var editors = Groups(kernel).Last();
                editors.ValidatedGroupName.Value = "Editors";
                editors.Users.Single(user => user.WindowsLoginName == "anna").Selected = true;
                // Switching back to Users after the edit in Groups makes the users view show the
                // new membership.
                Select(users);
                var anna = (IUsersUserViewModel)kernel.Get<IUsersViewModel>().Children[1];
                // Children[1] is anna, and the new Editors group shows as selected for her.
                Assert.Equal(new[] { "Readers", "Editors" }, anna.Groups.Where(group => group.Selected).Select(group => group.GroupName));

                anna.Groups.Single(group => group.GroupName == "Editors").Selected = false;
                // Users is saved first and Groups second, yet anna ends up only in Readers while
                // the Editors group is kept.
                users.Save();
                groups.Save();

                var userManagement = kernel.Get<IUserManagement>();
                Assert.Equal("Editors", userManagement.Groups.Last().GroupName);
                Assert.Equal(new[] { "Readers" }, userManagement.Users[1].RelatedGroups.Select(group => group.GroupName));
            }
        }

        [Fact]
        public void GroupNamesMustBeFilledAlphanumericAndUnique()
        {
            using (var solution = new TestSolution())
            using (var kernel = Compose(solution))
            {
                var presenter = kernel.Get<GroupsPresenter>();
                var levels = new List<ValidationLevel>();
                presenter.OnValidationDescriptorChanged += (sender, e) => levels.Add(e.Value.Level);
                presenter.Show();
                kernel.Get<AddGroupCommand>().Execute();
                var added = Groups(kernel).Last();

                // Refusal sets the name, saves and returns the message, and each of these three
                // saves adds an Error to levels.
                Assert.Equal("The value must not be empty.", Refusal(presenter, added, string.Empty));
                Assert.Equal("'Two words' may only hold letters and digits.", Refusal(presenter, added, "Two words"));
                Assert.Equal("These entries occur more than once: Designers.", Refusal(presenter, added, "Designers"));
                // A duplicate name also marks the existing Designers group as an error, while
                // Readers at index 1 stays clean.
                Assert.Equal(ValidationLevel.Error, Groups(kernel)[0].ValidationLevel);
                Assert.Equal(ValidationLevel.Default, Groups(kernel)[1].ValidationLevel);

                added.ValidatedGroupName.Value = "Editors";
                presenter.Save();

                Assert.Equal(ValidationLevel.Default, kernel.Get<IGroupsViewModel>().ValidationLevel);
                // One descriptor change per save: three errors, then the clean state.
                Assert.Equal(new[] { ValidationLevel.Error, ValidationLevel.Error, ValidationLevel.Error, ValidationLevel.Default }, levels.ToArray());
            }
        }

        [Fact]
        public void LoginNamesMayOnlyHoldLoginCharactersAndMustBeUniqueAndADeletedUserIsGone()
        {
            using (var solution = new TestSolution())
            using (var kernel = Compose(solution))
            {
                var presenter = kernel.Get<UsersPresenter>();
                presenter.Show();
                var users = kernel.Get<IUsersViewModel>();
                var anna = (IUsersUserViewModel)users.Children[1];

                // A space is not among the allowed characters, which the message lists.
                anna.ValidatedWindowsLoginName.Value = "anna smith";
                presenter.Save();
                Assert.Equal(ValidationLevel.Error, anna.ValidationLevel);
                Assert.Equal("'anna smith' may only hold letters, digits and \\.-_@$.", anna.ValidatedWindowsLoginName.ValidationText);

                anna.ValidatedWindowsLoginName.Value = "Default";
                presenter.Save();
                // A duplicate login marks every user holding it, here both users.
                Assert.All(users.Children, user => Assert.Equal(ValidationLevel.Error, user.ValidationLevel));
                Assert.Equal("These entries occur more than once: Default.", anna.ValidatedWindowsLoginName.ValidationText);

                // Backslash and dot are allowed, so a domain-qualified name passes.
                anna.ValidatedWindowsLoginName.Value = "DOMAIN\\anna.smith";
                presenter.Save();
                Assert.Equal(ValidationLevel.Default, users.ValidationLevel);

                var delete = kernel.Get<DeleteUserCommand>();
                // Disabled until a user is selected.
                Assert.False(delete.CanExecute());
                users.SelectedItem = anna;
                delete.Execute();
                presenter.Save();
                // The deletion shows in IUserManagement after the presenter's Save, with no
                // solution handler Save.
                Assert.Equal(new[] { "Default" }, kernel.Get<IUserManagement>().Users.Select(user => user.WindowsLoginName));
            }
        }

        /// <summary>
        /// The clipboard (a WPF one) is held in memory, serialized as the real one keeps it.
        /// </summary>
        [Fact]
        public void APastedGroupGetsANameOfItsOwnAndGoesAfterTheSelectionOrLast()
        {
            using (var solution = new TestSolution())
            using (var kernel = Compose(solution))
            {
                // The in-memory clipboard from the tree clipboard tests replaces the provider, and
                // ICopyCommand is bound here since Compose binds none.
                kernel.Rebind<IClipboardProvider>().To<TreeClipboardTests.MemoryClipboard>().InSingletonScope();
                kernel.Bind<ICopyCommand>().To<GroupsCopyCommand>();
                kernel.Get<GroupsPresenter>().Show();
                var root = kernel.Get<IGroupsViewModel>();
                var designers = Groups(kernel)[0];
                root.SelectedItem = designers;
                kernel.Get<GroupsCopyCommand>().Execute();
                // With Designers selected, the copy is pasted right after it and named Designers2.
                kernel.Get<GroupsPasteCommand>().Execute();

                root.SelectedItem = Groups(kernel)[2];
                // Index 2 is Readers, and cutting it clears the selection, so the paste below puts
                // it back as the last group.
                kernel.Get<GroupsCutCommand>().Execute();
                Assert.Null(root.SelectedItem);
                kernel.Get<GroupsPasteCommand>().Execute();

                Assert.Equal(new[] { "Designers", "Designers2", "Readers" }, Groups(kernel).Select(group => group.ValidatedGroupName.Value));
                Assert.All(Groups(kernel), group => Assert.Same(root, group.Parent));
                // The pasted copy has a new Id and keeps the copied group's user memberships.
                Assert.NotEqual(designers.Id, Groups(kernel)[1].Id);
                Assert.True(Groups(kernel)[1].Users.Single(user => user.WindowsLoginName == "Default").Selected);
            }
        }

        /// <summary>
        /// The solution modules and the components' bindings that need no view.
        /// </summary>
        private static IKernel Compose(TestSolution solution)
        {
            // Only bindings that need no WPF view are added, and DeleteGroupCommand is bound under
            // its ribbon command name.
            var kernel = solution.CreateKernel(new ComponentModule());
            kernel.Bind<IGroupsViewModel>().To<GroupsViewModel>().InSingletonScope();
            kernel.Bind<IProductFunctionViewModelFactory>().To<ProductFunctionViewModelFactory>();
            kernel.Bind<IUsersViewModel>().To<UsersViewModel>().InSingletonScope();
            kernel.Bind<PatternBase.IRibbonCommand>().To<DeleteGroupCommand>().Named(GroupsModule.DeleteGroupCommand);
            // The solution is loaded before returning, so every test starts with the seeded groups
            // and users.
            TestSolution.Load(kernel);
            return kernel;
        }

        private static IList<IGroupsGroupViewModel> Groups(IKernel kernel)
        {
            // Re-read on each call, so the list reflects groups added, cut or pasted since.
            return kernel.Get<IGroupsViewModel>().Children.Cast<IGroupsGroupViewModel>().ToList();
        }

        private static string Refusal(IComponentPresenter presenter, IGroupsGroupViewModel group, string name)
        {
            group.ValidatedGroupName.Value = name;
            presenter.Save();
            Assert.Equal(ValidationLevel.Error, group.ValidationLevel);
            return group.ValidatedGroupName.ValidationText;
        }

        /// <summary>
        /// A component as its module binds it, without its view (WPF), on the event broker.
        /// </summary>
        private static IComponent Join(IKernel kernel, IComponentPresenter presenter, string name)
        {
            // No view is passed, and the setting uses the module name as both of its names, with
            // ascending sort.
            var component = new Component(presenter, null, new ComponentSetting(name, name, SortBy.Ascending, string.Empty), new DefaultRibbonProvider());
            kernel.Get<IEventBroker>().Register(component);
            kernel.Get<IEventBroker>().Register(presenter);
            return component;
        }

        /// <summary>
        /// As a click in the navigation tree: the component is selected, and the shell shows it.
        /// </summary>
        private static void Select(IComponent component)
        {
            // Select marks the component as chosen and Show displays it, and the tests call both
            // whenever they switch components.
            component.Select();
            component.Show();
        }
    }
}
