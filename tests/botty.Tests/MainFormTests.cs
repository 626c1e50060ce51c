/*
 * UI tests that drive a shown MainForm through its controls; xUnit builds a fresh form for each
 * test and disposes it afterwards. Board reads the private m_cpu by reflection, so it works only
 * while a program is loaded.
 */
using System;
using System.Diagnostics;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

namespace botty.Tests
{
    public class MainFormTests : IDisposable
    {
        private readonly MainForm m_form = new MainForm();

        public MainFormTests()
        {
            m_form.Show();
            Application.DoEvents();
        }

        public void Dispose()
        {
            m_form.Dispose();
        }

        private TestCase Board()
        {
            object cpu = typeof(MainForm).GetField("m_cpu", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(m_form);
            return ((BottyCPU)cpu).GetTestCase();
        }

        [Fact]
        public void ChoosingABoardShowsThePictureOfItsStart()
        {
            // Clearing the image first makes the assertion prove that the selection change loaded
            // a picture.
            m_form.picTablero.Image = null;
            m_form.cmbMapa.SelectedIndex = 5;

            Assert.NotNull(m_form.picTablero.Image);
        }

        [Fact]
        public void AnEmptyProgramShowsTheNoExitMessage()
        {
            // The text box starts empty, so compiling fails on the missing exit.
            m_form.btnEjecutar.PerformClick();

            Assert.Equal("No Existe Una Instrucción De Tipo 'EXIT' En Su Programa.", m_form.lblEstado.Text);
        }

        [Fact]
        public void EjecutarTakesTheRobotToTheTarget()
        {
            m_form.cmbMapa.SelectedIndex = 2;
            m_form.txtPrograma.Text = "move\nmove\nmove\nmove\nturn\nturn\nturn\nmove\nmove\nmove\nmove\nexit";
            m_form.btnEjecutar.PerformClick();

            Stopwatch watch = Stopwatch.StartNew();
            // The timer ticks only while messages are pumped. Twelve operations at 200 ms take
            // about 2.4 seconds, well inside the 20-second cap.
            while (m_form.lblEstado.Text != "El Robot Llegó A Su Destino." && watch.Elapsed.TotalSeconds < 20)
            {
                Application.DoEvents();
            }
            Assert.Equal("El Robot Llegó A Su Destino.", m_form.lblEstado.Text);
        }

        [Fact]
        public void PasoRunsOneOperationAtATime()
        {
            m_form.cmbMapa.SelectedIndex = 3;
            m_form.txtPrograma.Text = "move\nmove\nexit";

            m_form.btnPaso.PerformClick();
            Assert.Equal("Operación # 2", m_form.lblEstado.Text);
            Assert.Equal(2, Board().RobotC);
            // The second click finds m_cpu set and steps on without recompiling.
            m_form.btnPaso.PerformClick();
            Assert.Equal("Operación # 3", m_form.lblEstado.Text);
            Assert.Equal(3, Board().RobotC);
        }
    }
}
