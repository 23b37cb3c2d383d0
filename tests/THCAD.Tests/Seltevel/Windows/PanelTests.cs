/*
 * Checks Panel built with Windows Forms content as thcad hosts it: its form's owner and title, its
 * Show and Hide reports, and where shown panels dock. Panels are made only through NewPanel, which
 * finds the Windows Forms constructor by walking metadata tokens instead of binding by signature.
 * The hosting form is reached from the content control with FindForm.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Seltevel.Windows;
using Panel = Seltevel.Windows.Panel;
using Thcad;
using Xunit;

namespace THCAD.Tests.Seltevel.Windows
{
    /// <summary>Panels as a plug-in makes them with Windows Forms content.</summary>
    [Collection("thcad")]
    public class PanelTests
    {
        /// <summary>
        /// new Panel(name, template, control). Mono binds a call to one of Panel's constructors from
        /// another assembly by reading every overload's signature, and the WPF overloads name
        /// PresentationCore, absent under Mono; so the Windows Forms constructor is found by its
        /// metadata token (a walk of the module's whole method table) and invoked.
        /// </summary>
        private static Panel NewPanel(string name, DockingTemplate template, Control content)
        {
            Type panel = typeof(Panel);
            Type[] parameters = { typeof(string), typeof(DockingTemplate), typeof(Control) };
            // The top byte 0x06 selects the MethodDef table, whose rows start at 1. Counting up
            // from 0x06000001 visits every method defined in Panel's module.
            for (int token = 0x06000001; ; token++)
            {
                try
                {
                    // A method whose signature names an assembly that cannot be loaded throws
                    // FileNotFoundException here or while its parameters are read. The catch below
                    // skips it.
                    MethodBase method = panel.Module.ResolveMethod(token);
                    // The match needs Panel as the declaring type, a constructor, and exactly the
                    // parameter types (string, DockingTemplate, Control) in that order.
                    if (method.DeclaringType == panel && method.IsConstructor && method.GetParameters().Select(p => p.ParameterType).SequenceEqual(parameters))
                        return (Panel)((ConstructorInfo)method).Invoke(new object[] { name, template, content });
                }
                catch (ArgumentOutOfRangeException)
                {
                    // ResolveMethod throws ArgumentOutOfRangeException once the token runs past
                    // the end of the table, which ends the walk.
                    break;
                }
                catch (System.IO.FileNotFoundException)
                {
                }
                catch (ArgumentException)
                {
                }
            }
            // The whole method table was read without finding the constructor.
            throw new MissingMethodException("Panel", ".ctor");
        }

        /// <summary>
        /// FindForm walks up the parents to the containing Form, and returns null while the content
        /// sits in none.
        /// </summary>
        private static Form HostForm(Control content) => content.FindForm();

        [Fact]
        public void PanelShowsItsContentUnderTheMainWindowAndReportsShowAndHide()
        {
            HostSession.Current.Invoke(() =>
            {
                var content = new Label { Text = "props" };
                Panel panel = NewPanel("Props A", new DockingTemplate(DockSides.Right, "RDOCK", 20), content);
                var states = new List<StateEventIndex>();
                panel.StateChanged += (s, e) => states.Add(e.NewState);
                panel.Title = "Properties";

                // A newly made panel starts hidden. Setting false again is no change, so the state
                // list holds only "Show Hide".
                Assert.False(panel.Visible);
                panel.Visible = false;
                panel.Visible = true;
                Form form = HostForm(content);
                Assert.Same(Host.MainWindow, form.Owner);
                Assert.Equal("Properties", form.Text);
                Assert.True(form.Visible);
                panel.Visible = false;

                // Hiding keeps the form but makes it invisible, and the title set earlier is still
                // reported.
                Assert.False(form.Visible);
                Assert.Equal("Properties", panel.Title);
                Assert.Equal("Show Hide", string.Join(" ", states));
            });
        }

        [Fact]
        public void ShownPanelsDockOnTheirTemplatesSideSharingItInStackOrder()
        {
            HostSession.Current.Invoke(() =>
            {
                Label upper = new Label(), lower = new Label();
                // "Dock B" is made and shown first but carries the larger number, 20. "Dock A"
                // carries 10.
                Panel second = NewPanel("Dock B", new DockingTemplate(DockSides.Right, "RSTACK", 20), lower);
                Panel first = NewPanel("Dock A", new DockingTemplate(DockSides.Right, "RSTACK", 10), upper);
                second.Visible = true;
                first.Visible = true;
                // The bounds are read while both panels are shown, before they are hidden again.
                Rectangle frame = Host.MainWindow.Bounds, a = HostForm(upper).Bounds, b = HostForm(lower).Bounds;
                second.Visible = false;
                first.Visible = false;

                // Both panels sit against the main window's right edge. The one built with 10
                // starts at the frame's top, and the one with 20 starts at its bottom. The number
                // decides the stack, not the order of creation or showing.
                Assert.Equal(new[] { frame.Right, frame.Top, frame.Right, a.Bottom }, new[] { a.Right, a.Top, b.Right, b.Top });
            });
        }
    }
}
