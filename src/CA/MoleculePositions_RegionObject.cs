using System;
using System.Collections.Generic;
using System.Text;
using System.Drawing;

namespace ca
{

    public class MoleculePositions_RegionObject
    {

	   internal Dictionary < Molecule, Dictionary < int, Point > > molecule_hash;
	   internal int cellWidth;

	   private string Molecule_Points

	   {

		  get {
			 long a_start = 0, a_end;
			 bool PROFILE = false;

			 if (PROFILE == true)
			 {
				a_start = (DateTime.Now.Ticks - 621355968000000000L) / 10000;
			 }

			 // making initial length longer, if this needs to go to high then its better
			 // to 'flush' the values so far and start writing again.
			 // 8192 was chosen just as a power of 2 that should be long enough, as 
			 // each character is 2 bytes this would turn into a 16kb array
			 int bufferLength = 8192;

			 var newBuilder = new StringBuilder(bufferLength);

			 string equals = " = ";
			 string colon = ":";
			 string comma = ",";
			 string newLine = "\n";

			 foreach (Molecule currentMolecule in molecule_hash.Keys)
			 {
				Dictionary < int, Point > pointsForMolecule = molecule_hash[currentMolecule];
				newBuilder.Append(currentMolecule.getName());
				newBuilder.Append(equals);

				foreach (Point currentPoint in pointsForMolecule.Values)
				{
				    
				    Point p = currentPoint;
				    newBuilder.Append(encryptCoordinates(p.X, p.Y));
				    newBuilder.Append(comma);
				}
				//remove the last comma
				if (pointsForMolecule.Count > 0)
				    newBuilder.Remove(newBuilder.Length - 1, 1);

				newBuilder.Append(newLine);
				
			 }

			 if (PROFILE == true)
			 {
				a_end = (DateTime.Now.Ticks - 621355968000000000L) / 10000;
				Console.Out.WriteLine("getMolecule_Points() took " + (a_end - a_start) + " ms");
			 }

			 return newBuilder.ToString();
		  }
	   }

	   public MoleculePositions_RegionObject(Cell cell, int cellWidth, List < Molecule > molecules)
	   {

		  molecule_hash = new Dictionary < Molecule, Dictionary < int, Point > >();
		  this.cellWidth = cellWidth;
		  initialize_molecules_hash(molecules);

	   }

	   private void initialize_molecules_hash(List < Molecule > molecules)
	   {

		  List < Molecule > molec_list = new List < Molecule >(molecules.ToArray());
		  Molecule temp;

		  foreach (Molecule tempLoopVar_temp in molec_list)
		  {
			 temp = tempLoopVar_temp;
			 molecule_hash.Add(temp, new Dictionary < int, Point >());
		  }

	   }

	   public virtual string updatePoints(Cell cell)
	   {
		  long a_start = 0, a_end;
		  bool PROFILE = false;

		  if (PROFILE == true)
		  {
			 a_start = (DateTime.Now.Ticks - 621355968000000000L) / 10000;
		  }

		  List < Molecule > molec_list = new List < Molecule >(molecule_hash.Keys);
		  Molecule currentMolecule;
		  Dictionary < int, Point > currentPointsDict;

		  foreach (Molecule tempLoopVar_currentMolecule in molec_list)
		  {
			 currentMolecule = tempLoopVar_currentMolecule;
			 //do inner update

			 currentPointsDict = cell.getMoleculePositions(currentMolecule);
			 molecule_hash[currentMolecule] = currentPointsDict;

		  }


		  if (PROFILE == true)
		  {
			 a_end = (DateTime.Now.Ticks - 621355968000000000L) / 10000;
			 Console.Out.WriteLine("updatePoints() part 1 took " + (a_end - a_start) + " ms");
		  }

		  return Molecule_Points;

	   }

	   /*
	    * This maps a finite subset of N^2 one-to-one into N
	    */
	   private int encryptCoordinates(int X, int Y)
	   {
		  return Y * cellWidth + X;
	   }
    }

}
