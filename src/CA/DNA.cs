/*
 * Models a DNA strand as a fixed-length array of DNARegion slots, all created at construction as
 * plain regions carrying the strand's name. Slots can later be overwritten with Gene objects
 * through setGeneAt. makeProducts and unbindProteins walk the array in index order, act only on
 * slots that hold a Gene, and gather their results into a new MoleculeVector.
 */
using System;
using System.Collections.Generic;

namespace ca
{
    public class DNA
    {

	   private int id;
	   private string name;
	   private int length;

	   internal DNARegion[] fractions;

	   public DNA(string name, int length)
	   {
		  if (name == null)
			 throw new NullReferenceException("Name cannot be null.");
		  // Zero or negative lengths are rejected, so the region array always has at least one
		  // slot.
		  if (length < 1)
			 throw new ArgumentException("Length cannot be less than 1.");
             
		  id = Global.ID;
		  this.name = name;
		  this.length = length;

		  createDNAFractions(name, length);
	   }

	   public virtual int ID
	   {
		   get
		   {
			   return id;
		   }
	   }

	   public virtual string Name
	   {
		   get
		   {
			   return name;
		   }
	   }

	   public virtual int Length
	   {
		   get
		   {
			   return length;
		   }
	   }

	   public static bool isGene(Molecule m)
	   {
		if (m is Gene)
		{
		    return true;
		}
		 return false;
	   }

	   public virtual DNARegion getDNARegionAt(int index)
	   {
		  if (index < 0 || index >= fractions.Length)
			 throw new IndexOutOfRangeException("Index of bound " + index);

		  return fractions[index];
	   }

	   public virtual void setGeneAt(Gene gene, int index)
	   {
		  if (index < 0 || index >= fractions.Length)
			 throw new IndexOutOfRangeException("Index of bound " + index);

		  // Replaces whatever region was at that index; the strand length itself never changes.
		  fractions[index] = gene;
	   }

	   public virtual MoleculeVector makeProducts()
	   {
		  Gene currentGene;
		  MoleculeVector results = new MoleculeVector();

		  for (int i = 0; i < fractions.Length; i++)
		  {
			 if (isGene(fractions[i]))
			 {
				currentGene = (Gene) fractions[i];
				// Products are appended in slot order, so a gene at index 0 contributes before one
				// at index 3.
				results.AddRange(currentGene.makeProduct());

			 }
		  }

		  return results;
	   }

	   public virtual MoleculeVector unbindProteins()
	   {

		  Gene currentGene;
		  Protein unbindedProtein;
		  MoleculeVector results = new MoleculeVector();
		  for (int i = 0; i < fractions.Length; i++)
		  {
			 if (isGene(fractions[i]))
			 {

				currentGene = (Gene) fractions[i];
				unbindedProtein = currentGene.unbindProtein();
				// A gene that gives back null is skipped, so the result is empty when no gene
				// releases a protein.
				if (unbindedProtein != null)
				    results.Add(unbindedProtein);
			 }
		  }

		  return results;

	   }

	   private void createDNAFractions(string name, int length)
	   {

		  fractions = new DNARegion[length];
		  for (int i = 0; i < length; i++)
		  {
			 fractions[i] = new DNARegion(name);
		  }
	   }
    }

}
