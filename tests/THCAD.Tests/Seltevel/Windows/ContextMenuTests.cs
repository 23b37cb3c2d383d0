/*
 * Registers context menu extensions with the Application on the UI thread through host.Invoke,
 * then types RIGHTCLICK lines and item names to show a menu and pick from it. Each test records
 * which Popup and Click handlers ran. Each test waits for the host to go idle before removing its
 * extension, so the typed lines are handled first. Removing the extension keeps it from appearing
 * in later tests in the shared session.
 */
using System;
using System.Collections.Generic;
using Seltevel.Windows;
using global::Teigha.Runtime;
using Xunit;
using App = Seltevel.ApplicationServices.Application;

namespace THCAD.Tests.Seltevel.Windows
{
    /// <summary>Context menu extensions, shown by a right-click in thcad and picked by a typed line.</summary>
    [Collection("thcad")]
    public class ContextMenuTests
    {
        [Fact]
        public void ARightClickShowsTheDefaultMenuAndThePickedItemIsClicked()
        {
            HostSession host = HostSession.Current;
            var events = new List<string>();
            var menu = new ContextMenuExtension { Title = "Test" };
            var hello = new MenuItem("Hello");
            hello.Click += (s, e) => events.Add("Hello clicked");
            menu.MenuItems.Add(hello);
            // Popup is recorded separately from Click, so the test can count how many times the
            // menu was shown.
            menu.Popup += (s, e) => events.Add("popup");

            host.Invoke(() => App.AddDefaultContextMenuExtension(menu));
            // "RIGHTCLICK" shows the default menu, raising Popup, and "Hello" picks the item.
            host.Type("RIGHTCLICK", "Hello");
            host.WaitIdle();
            host.Invoke(() => App.RemoveDefaultContextMenuExtension(menu));
            // A second right-click after the removal must add nothing. Otherwise events would hold
            // a second "popup".
            host.Type("RIGHTCLICK");
            host.WaitIdle();

            Assert.Equal(new[] { "popup", "Hello clicked" }, events);
        }

        [Fact]
        public void AClickReachesOnlyThePickedSubitemAndObjectMenusOnlyTheirClass()
        {
            HostSession host = HostSession.Current;
            var events = new List<string>();
            var menu = new ContextMenuExtension();
            var more = new MenuItem("More");
            var first = new MenuItem("First");
            var second = new MenuItem("Second");
            more.Click += (s, e) => events.Add("More");
            first.Click += (s, e) => events.Add("First");
            second.Click += (s, e) => events.Add("Second");
            // The two items are subitems of "More", so clicking one must not also raise the
            // parent's Click.
            more.MenuItems.Add(first);
            more.MenuItems.Add(second);
            menu.MenuItems.Add(more);
            menu.Popup += (s, e) => events.Add("popup");
            RXClass objects = null;

            host.Invoke(() =>
            {
                objects = RXObject.GetClass(typeof(global::Teigha.DatabaseServices.DBObject));
                App.AddObjectContextMenuExtension(objects, menu);
            });
            // The plain "RIGHTCLICK" shows only the default menu, where this extension is not
            // registered, so it adds no event. The class-named right-click shows it and raises
            // Popup, and "Second" raises only that subitem's Click.
            host.Type("RIGHTCLICK", "RIGHTCLICK " + objects.Name, "Second");
            host.WaitIdle();
            host.Invoke(() => App.RemoveObjectContextMenuExtension(objects, menu));

            Assert.Equal(new[] { "popup", "Second" }, events);
        }

        [Fact]
        public void ARightClickOnALineOffersTheExtensionsOfItsParentClasses()
        {
            HostSession host = HostSession.Current;
            var events = new List<string>();
            var menu = new ContextMenuExtension();
            var item = new MenuItem("For entities");
            item.Click += (s, e) => events.Add("clicked");
            menu.MenuItems.Add(item);
            RXClass entities = null;

            host.Invoke(() =>
            {
                entities = RXObject.GetClass(typeof(global::Teigha.DatabaseServices.Entity));
                App.AddObjectContextMenuExtension(entities, menu);
            });
            // The extension is registered for Entity, and the right-click names the line class, so
            // the expected "clicked" shows that a parent class's menu is offered.
            host.Type("RIGHTCLICK AcDbLine", "For entities");
            host.WaitIdle();
            host.Invoke(() => App.RemoveObjectContextMenuExtension(entities, menu));

            Assert.Equal(new[] { "clicked" }, events);
        }
    }
}
